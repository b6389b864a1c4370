/*
 * Declares XML-serializable FHIR shapes for practitioners, practitioner roles and compositions,
 * plus FHIRSection, the code-and-reference pair used by Practitioner.qualification and
 * Composition.section. Each class is a bag of fields behind get/set properties with no logic,
 * mapped by System.Xml.Serialization to elements named after each property in the FHIR namespace.
 * Composition.identifier is the only array here; every other member holds one value and is left
 * out of the XML when null.
 */
namespace Dorrezo.Common.FHIRSerializable.General {

    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class Practitioner : FHIRResourceContent {
        
        /// <summary>
        /// XmlElement with no arguments keeps the default element name, so name is written exactly
        /// as an unmarked property would be.
        /// </summary>
        private FHIRHumanName _name;
        
        /// <summary>
        /// Typed as FHIRSection, so the qualification is written as a code and one entry reference.
        /// </summary>
        private FHIRSection _qualification;

        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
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
        public FHIRSection qualification {
            get {
                return this._qualification;
            }
            set {
                this._qualification = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class PractitionerRole : FHIRResourceContent {
        
        /// <summary>
        /// Both links are single FHIRReference values, each omitted when null.
        /// </summary>
        private FHIRReference _practitioner;
        
        private FHIRReference _organization;

        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRReference practitioner {
            get {
                return this._practitioner;
            }
            set {
                this._practitioner = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRReference organization {
            get {
                return this._organization;
            }
            set {
                this._organization = value;
            }
        }
    }
    
    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class Composition : FHIRResourceContent {
        
        /// <summary>
        /// The only array in this file; its XmlElement makes each identifier a separate identifier
        /// element.
        /// </summary>
        private FHIRIdentifier[] _identifier;
        
        private FHIRCodeableConcept _type;
        
        private FHIRGenericValue _date;
        
        private FHIRGenericValue _title;
        
        /// <summary>
        /// status is typed as FHIRNarrative, so it serializes with that type's shape under a status
        /// element.
        /// </summary>
        private FHIRNarrative _status;
        
        /// <summary>
        /// subject and author are single references, left out when null.
        /// </summary>
        private FHIRReference _subject;
        
        private FHIRReference _author;
        
        /// <summary>
        /// One FHIRSection only, so a composition carries a single section with one code and one
        /// entry reference.
        /// </summary>
        private FHIRSection _section;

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
        public FHIRGenericValue date {
            get {
                return this._date;
            }
            set {
                this._date = value;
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
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRNarrative status {
            get {
                return this._status;
            }
            set {
                this._status = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRReference subject {
            get {
                return this._subject;
            }
            set {
                this._subject = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRReference author {
            get {
                return this._author;
            }
            set {
                this._author = value;
            }
        }
        
        /// <remarks />
        [System.Xml.Serialization.XmlElementAttribute()]
        public FHIRSection section {
            get {
                return this._section;
            }
            set {
                this._section = value;
            }
        }
    }

    /// <remarks />
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://hl7.org/fhir")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class FHIRSection {
        
        /// <summary>
        /// Not derived from FHIRResourceContent, so it has just these two members, both single
        /// values.
        /// </summary>
        private FHIRCodeableConcept _code;
        
        /// <summary>
        /// Holds a single entry reference, omitted when null.
        /// </summary>
        private FHIRReference _entry;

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
        public FHIRReference entry {
            get {
                return this._entry;
            }
            set {
                this._entry = value;
            }
        }
    }
}
