/*
 * Maps FHIR resources to XML through System.Xml.Serialization: catalog entries, charge item
 * definitions with price components, device definitions, organizations with their contacts, and
 * questionnaires with their responses. Apart from the choice array in QuestionnaireItemAnswer,
 * each class keeps its data in private fields behind plain get/set properties and has no logic.
 * Only the public members reach the XML, each as an element in the FHIR namespace named after the
 * property unless an attribute gives another name. Resource classes derive from
 * FHIRResourceContent, and the nested parts are reached through a parent's property. Arrays marked
 * with XmlElement become repeated sibling elements, while an unmarked array is written inside one
 * wrapper element named after the property.
 */
namespace Dorrezo.Common.FHIRSerializable.DiGa {

    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class CatalogEntry : FHIRResourceContent {
        
        /// <summary>
        /// Both identifier arrays in this class carry XmlElement, so each item becomes its own
        /// identifier or additionalIdentifier element. A null or empty array writes no element at
        /// all.
        /// </summary>
        private FHIRIdentifier[] _identifier;

        /// <summary>
        /// A single generic value; when null the orderable element is left out, since XmlSerializer
        /// skips null members that are not marked nullable.
        /// </summary>
        private FHIRGenericValue _orderable;
        
        private FHIRExtensibleElement _referencedItem;
        
        private FHIRIdentifier[] _additionalIdentifier;
        
        private FHIRGenericValue _status;

        /// <summary>
        /// Single period element, left out of the XML when null.
        /// </summary>
        private FHIRPeriod _validityPeriod;

        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRIdentifier[] identifier {
            // Returns the stored array itself, not a copy, so changing its items changes this
            // entry; assigning through the setter replaces the whole array.
            get {
                return this._identifier;
            }
            set {
                this._identifier = value;
            }
        }
        
        /// <remarks />
        public FHIRGenericValue orderable {
            get {
                return this._orderable;
            }
            set {
                this._orderable = value;
            }
        }
        
        /// <remarks />
        public FHIRExtensibleElement referencedItem {
            get {
                return this._referencedItem;
            }
            set {
                this._referencedItem = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRIdentifier[] additionalIdentifier {
            get {
                return this._additionalIdentifier;
            }
            set {
                this._additionalIdentifier = value;
            }
        }
        
        /// <remarks />
        public FHIRGenericValue status {
            get {
                return this._status;
            }
            set {
                this._status = value;
            }
        }

        /// <remarks />
        public FHIRPeriod validityPeriod {
            get {
                return this._validityPeriod;
            }
            set {
                this._validityPeriod = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class ChargeItemDefinition : FHIRResourceContent {
    
        /// <summary>
        /// Each single-valued member of this class is written as one element named after its
        /// property when set, and left out when null. Only identifier and useContext can repeat.
        /// </summary>
        private FHIRGenericValue _url;
    
        private FHIRIdentifier[] _identifier;
    
        private FHIRGenericValue _title;
    
        private FHIRGenericValue _status;
    
        /// <summary>
        /// The property carries XmlElement, so three usage contexts become three consecutive
        /// useContext elements rather than one wrapped list.
        /// </summary>
        private FHIRUsageContext[] _useContext;
    
        private FHIRPeriod _effectivePeriod;
    
        private FHIRCodeableConcept _code;
    
        private FHIRExtensibleElement _instance;
    
        /// <summary>
        /// The nested group carrying extensions and price components; in this class the amounts are
        /// reached only through it, one PriceComponent per priceComponent element.
        /// </summary>
        private ChargeItemPropertyGroup _propertyGroup;
    
        /// <remarks />
        public FHIRGenericValue url {
            get {
                return this._url;
            }
            set {
                this._url = value;
            }
        }
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRIdentifier[] identifier {
            get {
                return this._identifier;
            }
            set {
                this._identifier = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue title {
            get {
                return this._title;
            }
            set {
                this._title = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue status {
            get {
                return this._status;
            }
            set {
                this._status = value;
            }
        }
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRUsageContext[] useContext {
            get {
                return this._useContext;
            }
            set {
                this._useContext = value;
            }
        }
    
        /// <remarks />
        public FHIRPeriod effectivePeriod {
            get {
                return this._effectivePeriod;
            }
            set {
                this._effectivePeriod = value;
            }
        }
    
        /// <remarks />
        public FHIRCodeableConcept code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
    
        /// <remarks />
        public FHIRExtensibleElement instance {
            get {
                return this._instance;
            }
            set {
                this._instance = value;
            }
        }
    
        /// <remarks />
        public ChargeItemPropertyGroup propertyGroup {
            get {
                return this._propertyGroup;
            }
            set {
                this._propertyGroup = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class ChargeItemPropertyGroup {
        /// <summary>
        /// This type does not derive from FHIRResourceContent, so it carries only these two lists.
        /// The @ before extension on the property does not reach the XML, and the element is still
        /// named extension.
        /// </summary>
        private FHIRExtension[] _extension;
        
        /// <summary>
        /// Each PriceComponent becomes its own priceComponent element, written in array order; a
        /// null array writes none.
        /// </summary>
        private PriceComponent[] priceComponentField;
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRExtension[] @extension {
            get {
                return this._extension;
            }
            set {
                this._extension = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public PriceComponent[] priceComponent {
            get {
                return this.priceComponentField;
            }
            set {
                this.priceComponentField = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class DeviceDefinition : FHIRResourceContent {
    
        /// <summary>
        /// Only the public properties are serialized, so the order of these private fields, which
        /// differs from the property order, has no effect on the output.
        /// </summary>
        private FHIRGenericValue _version;

        private FHIRGenericValue _onlineInformation;

        /// <summary>
        /// Repeated deviceName elements, one per array item.
        /// </summary>
        private FHIRGenericDoubleValue[] _deviceName;

        /// <summary>
        /// Backs languageCode, written as repeated languageCode elements because the property
        /// carries XmlElement.
        /// </summary>
        private FHIRCodeableConcept[] languageCodeField;
    
        /// <summary>
        /// Unlike the identifier arrays of the other classes in this file, the identifier property
        /// here has no XmlElement. Its items are therefore nested inside one identifier wrapper
        /// element instead of being written as repeated identifier elements.
        /// </summary>
        private FHIRIdentifier[] _identifier;
    
        /// <summary>
        /// manufacturerReference and parentDevice each hold one reference, and each is omitted when
        /// null.
        /// </summary>
        private FHIRReference _manufacturerReference;
    
        private FHIRReference _parentDevice;

        /// <summary>
        /// Repeated specialization elements, one per item.
        /// </summary>
        private FHIRExtensibleElement[] _specialization;

        /// <remarks />
        public FHIRIdentifier[] identifier {
            get {
                return this._identifier;
            }
            set {
                this._identifier = value;
            }
        }
    
        /// <remarks />
        public FHIRReference manufacturerReference {
            get {
                return this._manufacturerReference;
            }
            set {
                this._manufacturerReference = value;
            }
        }
    
        /// <remarks />
        public FHIRReference parentDevice {
            get {
                return this._parentDevice;
            }
            set {
                this._parentDevice = value;
            }
        }
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRGenericDoubleValue[] deviceName {
            get {
                return this._deviceName;
            }
            set {
                this._deviceName = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue version {
            get {
                return this._version;
            }
            set {
                this._version = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue onlineInformation {
            get {
                return this._onlineInformation;
            }
            set {
                this._onlineInformation = value;
            }
        }
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRExtensibleElement[] specialization { 
            get { 
                return _specialization;
            }
            set {
                _specialization = value;
            }
        }

        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRCodeableConcept[] languageCode {
            get {
                return this.languageCodeField;
            }
            set {
                this.languageCodeField = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class Organization : FHIRResourceContent {
    
        /// <summary>
        /// identifier and alias are the only repeating members of this class; every other member
        /// holds one value.
        /// </summary>
        private FHIRIdentifier[] _identifier;
    
        private FHIRCodeableConcept _type;
    
        private FHIRGenericValue _name;
    
        private FHIRGenericValue[] _alias;
    
        /// <summary>
        /// Holds one contact point only, while OrganizationContact keeps an array of them.
        /// </summary>
        private FHIRContactPoint _telecom;
    
        private FHIRAddress _address;
    
        /// <summary>
        /// One nested contact with its own name, contact points and address, written as a single
        /// contact element.
        /// </summary>
        private OrganizationContact _contact;
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRIdentifier[] identifier {
            get {
                return this._identifier;
            }
            set {
                this._identifier = value;
            }
        }
    
        /// <remarks />
        public FHIRCodeableConcept type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRGenericValue[] alias {
            get {
                return this._alias;
            }
            set {
                this._alias = value;
            }
        }
    
        /// <remarks />
        public FHIRContactPoint telecom {
            get {
                return this._telecom;
            }
            set {
                this._telecom = value;
            }
        }
    
        /// <remarks />
        public FHIRAddress address {
            get {
                return this._address;
            }
            set {
                this._address = value;
            }
        }
    
        /// <remarks />
        public OrganizationContact contact {
            get {
                return this._contact;
            }
            set {
                this._contact = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OrganizationContact {
    
        private FHIRHumanName _name;
    
        /// <summary>
        /// Repeated telecom elements, one per contact point.
        /// </summary>
        private FHIRContactPoint[] _telecom;
    
        private FHIRAddress _address;
    
        /// <remarks />
        public FHIRHumanName name {
            get {
                return this._name;
            }
            set {
                this._name = value;
            }
        }
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRContactPoint[] telecom {
            get {
                return this._telecom;
            }
            set {
                this._telecom = value;
            }
        }
    
        /// <remarks />
        public FHIRAddress address {
            get {
                return this._address;
            }
            set {
                this._address = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class PriceComponent {
    
        /// <summary>
        /// type is a generic value while code is a codeable concept, so the two elements serialize
        /// with different inner shapes.
        /// </summary>
        private FHIRGenericValue _type;

        private FHIRCodeableConcept _code;
    
        /// <summary>
        /// Money amount of this component; when null the amount element is left out.
        /// </summary>
        private FHIRMoney _amount;
        
        /// <remarks />
        public FHIRGenericValue type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }

        /// <remarks />
        public FHIRCodeableConcept code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
    
        /// <remarks />
        public FHIRMoney amount {
            get {
                return this._amount;
            }
            set {
                 this._amount = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRoot(Namespace="http://hl7.org/fhir", IsNullable=false)]
    public class Questionnaire : FHIRResourceContent {
    
        /// <summary>
        /// Backs the url property, and the XML uses the property name, so the element is url
        /// whatever this field is called. Questionnaire is the only class in this file with
        /// XmlRoot, so it can be the root element of a document, named Questionnaire in the FHIR
        /// namespace.
        /// </summary>
        private FHIRGenericValue _uri;
    
        /// <summary>
        /// Identifiers are written as repeated identifier elements with no wrapper.
        /// </summary>
        private FHIRIdentifier[] _identifier;
    
        private FHIRGenericValue _title;
    
        private FHIRGenericValue _status;
    
        private FHIRGenericValue _date;
    
        private FHIRGenericValue _description;

        /// <summary>
        /// Backs item: each top-level question is a repeated item element, and each question can
        /// hold its own children through QuestionnaireItem.item.
        /// </summary>
        private QuestionnaireItem[] _items;

        /// <remarks />
        public FHIRGenericValue url {
            get {
                return this._uri;
            }
            set {
                this._uri = value;
            }
        }
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRIdentifier[] identifier {
            get {
                return this._identifier;
            }
            set {
                this._identifier = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue title {
            get {
                return this._title;
            }
            set {
                this._title = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue status {
            get {
                return this._status;
            }
            set {
                this._status = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue date {
            get {
                return this._date;
            }
            set {
                this._date = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue description {
            get {
                return this._description;
            }
            set {
                this._description = value;
            }
        }
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public QuestionnaireItem[] item {
            get {
                return this._items;
            }
            set {
                this._items = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class QuestionnaireItem {
    
        /// <summary>
        /// A single extension, not an array, so at most one extension element is written per item.
        /// </summary>
        private FHIRExtension _extension; 

        private FHIRGenericValue _linkId;
    
        private FHIRGenericValue _text;
    
        private FHIRGenericValue _type;
    
        /// <summary>
        /// answerValueSet and answerOption are separate members; both may be set, and each is
        /// written only when non-null.
        /// </summary>
        private FHIRGenericValue _answerValueSet;

        /// <summary>
        /// Each option becomes its own answerOption element.
        /// </summary>
        private QuestionnaireItemAnswerOption[] answerOptionField;

        /// <summary>
        /// Same type as the parent, so items nest to any depth. The serializer walks each level in
        /// turn and writes a child's item elements inside the parent's item element.
        /// </summary>
        private QuestionnaireItem[] _items;

        /// <remarks />
        public FHIRExtension extension { 
            get { 
                return _extension; 
            }
            set {
                _extension = value;
            }
        }

        /// <remarks />
        public FHIRGenericValue linkId {
            get {
                return this._linkId;
            }
            set {
                this._linkId = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue text {
            get {
                return this._text;
            }
            set {
                this._text = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue answerValueSet {
            get {
                return this._answerValueSet;
            }
            set {
                this._answerValueSet = value;
            }
        }
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute("answerOption")]
        public QuestionnaireItemAnswerOption[] answerOption {
            get {
                return this.answerOptionField;
            }
            set {
                this.answerOptionField = value;
            }
        }
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public QuestionnaireItem[] item {
            get {
                return this._items;
            }
            set {
                this._items = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class QuestionnaireItemAnswer {
    
        /// <summary>
        /// value and ElementTypes form a choice pair: ElementTypes[i] tells the serializer which
        /// element name to use for value[i]. The pair is needed because eight of the names share
        /// FHIRGenericValue, so the item's type alone cannot pick one. For example, value {a string
        /// value, a coding} with ElementTypes {valueString, valueCoding} writes a valueString
        /// element and then a valueCoding element. On reading, the serializer fills both arrays.
        /// The arrays must have the same length, and the FHIRElementTypes values must match these
        /// element names.
        /// </summary>
        private FHIRElement[] _value;
    
        /// <remarks />
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ElementTypes")]
        [System.Xml.Serialization.XmlElementAttribute(typeof(FHIRGenericValue), ElementName="valueString")]
        [System.Xml.Serialization.XmlElementAttribute(typeof(FHIRGenericValue), ElementName="valueDecimal")]
        [System.Xml.Serialization.XmlElementAttribute(typeof(FHIRGenericValue), ElementName="valueInteger")]
        [System.Xml.Serialization.XmlElementAttribute(typeof(FHIRGenericValue), ElementName="valueBoolean")]
        [System.Xml.Serialization.XmlElementAttribute(typeof(FHIRGenericValue), ElementName="valueUri")]
        [System.Xml.Serialization.XmlElementAttribute(typeof(FHIRGenericValue), ElementName="valueDate")]
        [System.Xml.Serialization.XmlElementAttribute(typeof(FHIRGenericValue), ElementName="valueTime")]
        [System.Xml.Serialization.XmlElementAttribute(typeof(FHIRGenericValue), ElementName="valueDateTime")]
        [System.Xml.Serialization.XmlElementAttribute(typeof(FHIRCoding), ElementName="valueCoding")]
        [System.Xml.Serialization.XmlElementAttribute(typeof(FHIRReference), ElementName="valueReference")]
        [System.Xml.Serialization.XmlElementAttribute(typeof(FHIRAttachment), ElementName="valueAttachment")]
        public FHIRElement[] value {
            // Hands back the array itself; callers that add or remove items here must change
            // ElementTypes to match.
            get {
                return this._value;
            }
            set {
                this._value = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public FHIRElementTypes[] ElementTypes;
    }

    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class QuestionnaireItemAnswerOption {
        /// <summary>
        /// Repeated extension elements for each option.
        /// </summary>
        private FHIRExtension[] _extensions;

        /// <summary>
        /// Only a string value is held, so an option is written with at most one valueString
        /// element.
        /// </summary>
        private FHIRGenericValue _valueString;

        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRExtension[] extension {
            get { return _extensions; }
            set { _extensions = value; }
        }
    
        /// <remarks />
        public FHIRGenericValue valueString {
            get {
                return this._valueString;
            }
            set {
                this._valueString = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class QuestionnaireResponse : FHIRResourceContent {
    
        /// <summary>
        /// questionnaire is held as a generic value, not as a FHIRReference like subject.
        /// </summary>
        private FHIRGenericValue _questionnaire;
    
        private FHIRGenericValue _status;
    
        private FHIRReference _subject;

        /// <summary>
        /// Top-level items, each a repeated item element; nesting continues through
        /// QuestionnaireResponseItem.item.
        /// </summary>
        private QuestionnaireResponseItem[] _item;
    
        /// <remarks />
        public FHIRGenericValue questionnaire {
            get {
                return this._questionnaire;
            }
            set {
                this._questionnaire = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue status {
            get {
                return this._status;
            }
            set {
                this._status = value;
            }
        }
    
        /// <remarks />
        public FHIRReference subject {
            get {
                return this._subject;
            }
            set {
                this._subject = value;
            }
        }
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public QuestionnaireResponseItem[] item {
            get {
                return this._item;
            }
            set {
                this._item = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class QuestionnaireResponseItem {
        /// <summary>
        /// Repeated extension elements for this item.
        /// </summary>
        private FHIRExtension[] _extensions;

        private FHIRGenericValue _linkId;
    
        private FHIRGenericValue _definition;
    
        private FHIRGenericValue _text;
    
        /// <summary>
        /// Child items of the same type, written inside this item's element.
        /// </summary>
        private QuestionnaireResponseItem[] _item;
    
        /// <summary>
        /// Each answer becomes its own answer element, and its values use the choice pairing
        /// defined in QuestionnaireItemAnswer.
        /// </summary>
        private QuestionnaireItemAnswer[] _answer;
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRExtension[] extension {
            get {
                return this._extensions;
            }
            set {
                this._extensions = value;
            }
        }

        /// <remarks />
        public FHIRGenericValue linkId {
            get {
                return this._linkId;
            }
            set {
                this._linkId = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue definition {
            get {
                return this._definition;
            }
            set {
                this._definition = value;
            }
        }
    
        /// <remarks />
        public FHIRGenericValue text {
            get {
                return this._text;
            }
            set {
                this._text = value;
            }
        }
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public QuestionnaireResponseItem[] item {
            get {
                return this._item;
            }
            set {
                this._item = value;
            }
        }
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute("answer")]
        public QuestionnaireItemAnswer[] answer {
            get {
                return this._answer;
            }
            set {
                this._answer = value;
            }
        }
    }
}
