/*
 * Declares XML-serializable FHIR resources for the eErsatzbescheinigung namespace: a coverage, a
 * document reference, a search-result bundle and a header. Each class maps its public properties
 * to elements of the same name in the FHIR namespace, and its only logic is in two constructors.
 * EPADocumentSearchResultBundle starts with its type set, and EEBHeader starts with a fixed
 * profile, event coding, sender and source. XmlSerializer builds objects through the parameterless
 * constructor before reading elements, so these presets survive deserialization whenever the XML
 * lacks the matching element.
 */
using System;
using System.Xml.Serialization;


namespace Dorrezo.Common.FHIRSerializable.eErsatzbescheinigung {
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class EEBCoverage : FHIRResourceContent {

        /// <summary>
        /// type, status, beneficiary, period and payor each hold one value and are omitted when
        /// null; nothing in this class repeats.
        /// </summary>
        private FHIRCodeableConcept _type;

        private FHIRGenericValue _status;

        private FHIRReference _beneficiary;

        private FHIRPeriod _period;

        private FHIRReference _payor;
    
        /// <remarks />
        public FHIRCodeableConcept type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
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
        public FHIRReference beneficiary {
            get {
                return this._beneficiary;
            }
            set {
                this._beneficiary = value;
            }
        }
    
        /// <remarks />
        public FHIRPeriod period {
            get {
                return this._period;
            }
            set {
                this._period = value;
            }
        }
    
        /// <remarks />
        public FHIRReference payor {
            get {
                return this._payor;
            }
            set {
                this._payor = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class EPAMHDDocumentReference : FHIRResourceContent {
    
        /// <summary>
        /// masterIdentifier and identifier are single FHIRIdentifier values, not arrays, so at most
        /// one element of each is written.
        /// </summary>
        private FHIRIdentifier _masterIdentifier;

        private FHIRIdentifier _identifier;

        private FHIRGenericValue _status;

        private FHIRCodeableConcept _type;

        private FHIRCodeableConcept _category;

        private FHIRReference _subject;

        /// <summary>
        /// date is a FHIRInstant rather than a generic value, so it serializes with that type's
        /// shape.
        /// </summary>
        private FHIRInstant _date;

        private FHIRReference _author;

        private FHIRReference _authenticator;

        /// <summary>
        /// relatesTo and context are typed as FHIRBackboneElement and written with whatever members
        /// that type has.
        /// </summary>
        private FHIRBackboneElement _relatesTo;

        private FHIRGenericValue _description;

        private FHIRCodeableConcept _securityLabel;

        /// <summary>
        /// One attachment container, so only one content element is written.
        /// </summary>
        private FHIRAttachmentContainer _content;

        private FHIRBackboneElement _context;
    
        /// <remarks />
        public FHIRIdentifier masterIdentifier {
            get {
                return this._masterIdentifier;
            }
            set {
                this._masterIdentifier = value;
            }
        }
    
        /// <remarks />
        public FHIRIdentifier identifier {
            get {
                return this._identifier;
            }
            set {
                this._identifier = value;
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
        public FHIRCodeableConcept type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
    
        /// <remarks />
        public FHIRCodeableConcept category {
            get {
                return this._category;
            }
            set {
                this._category = value;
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
        public FHIRInstant date {
            get {
                return this._date;
            }
            set {
                this._date = value;
            }
        }
    
        /// <remarks />
        public FHIRReference author {
            get {
                return this._author;
            }
            set {
                this._author = value;
            }
        }
    
        /// <remarks />
        public FHIRReference authenticator {
            get {
                return this._authenticator;
            }
            set {
                this._authenticator = value;
            }
        }
    
        /// <remarks />
        public FHIRBackboneElement relatesTo {
            get {
                return this._relatesTo;
            }
            set {
                this._relatesTo = value;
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
        public FHIRCodeableConcept securityLabel {
            get {
                return this._securityLabel;
            }
            set {
                this._securityLabel = value;
            }
        }
    
        /// <remarks />
        public FHIRAttachmentContainer content {
            get {
                return this._content;
            }
            set {
                this._content = value;
            }
        }
    
        /// <remarks />
        public FHIRBackboneElement context {
            get {
                return this._context;
            }
            set {
                this._context = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class EPADocumentSearchResultBundle : FHIRResourceContent {

        /// <summary>
        /// type is preset by the constructor, while total and link start null and are written only
        /// once set.
        /// </summary>
        private FHIRGenericValue _type;
    
        private FHIRGenericValue _total;
    
        private FHIRLink _link;
    
        /// <summary>
        /// Each entry becomes its own entry element in array order; a null array writes none.
        /// </summary>
        private FHIREntry[] _entry;
    
        /// <summary>
        /// Runs both for new instances and when XmlSerializer creates an instance to read into.
        /// </summary>
        public EPADocumentSearchResultBundle() {
            // Presets type to searchset, so a bundle built in code carries it without a caller
            // setting it. A bundle read from XML that has a type element gets that value instead.
            type = new FHIRGenericValue("searchset");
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
        public FHIRGenericValue total {
            get {
                return this._total;
            }
            set {
                this._total = value;
            }
        }
    
        /// <remarks />
        public FHIRLink link {
            get {
                return this._link;
            }
            set {
                this._link = value;
            }
        }
    
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute("entry")]
        public FHIREntry[] entry {
            get {
                return this._entry;
            }
            set {
                this._entry = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class EEBHeader : FHIRResourceContent {
    
        /// <summary>
        /// Left null by the constructor, so no type element is written until a caller sets one.
        /// </summary>
        private FHIRGenericValue _type;

        private FHIRCoding _eventCoding;

        private FHIRReference _sender;

        private FHIRBackboneElement _source;

        /// <summary>
        /// Builds fresh objects for every header, so headers do not share these presets.
        /// Deserialization then replaces any member whose element is present in the XML.
        /// </summary>
        public EEBHeader() {
            // meta is inherited from FHIRResourceContent; assigning it here replaces whatever the
            // base constructor left with a new FHIRMeta whose profile is set.
            meta = new FHIRMeta() { profile = new FHIRGenericValue(@"https://solralin.de/fhir/eeb/StructureDefinition/EEBAnfrageHeader") };
            // The event coding carries fixed system, code and display values.
            eventCoding = new FHIRCoding() { system = new FHIRGenericValue("https://solralin.de/fhir/directory/CodeSystem/OrganizationProfessionOID"), code = new FHIRGenericValue("1.2.276.0.76.4.50"), display = new FHIRGenericValue("Betriebsstätte Arzt") };
            // sender points to a fixed reference value rather than to a resource built here.
            sender = new FHIRReference() { reference = new FHIRGenericValue("1E572A9F-674E-4DED-8B59-07E8FE4B1509") };
            // source gets a one-item modifierExtension array whose extension sets only url.
            source = new FHIRBackboneElement() { modifierExtension = new FHIRExtension[] { new FHIRExtension() { url = "https://www.product-vendor.example" } } };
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
        public FHIRCoding eventCoding {
            get {
                return this._eventCoding;
            }
            set {
                this._eventCoding = value;
            }
        }
    
        /// <remarks />
        public FHIRReference sender {
            get {
                return this._sender;
            }
            set {
                this._sender = value;
            }
        }
    
        /// <remarks />
        public FHIRBackboneElement source {
            get {
                return this._source;
            }
            set {
                this._source = value;
            }
        }
    }
}
