/*
 * Maps XML in the namespace urn:ehd/001 onto plain classes that
 * System.Xml.Serialization.XmlSerializer reads and writes. The classes hold no logic beyond
 * field-backed accessors and two constructors that pre-fill attribute values. Data nests downward:
 * geltungsbereich_kv holds arzneimittelvereinbarungen lists, a leitsubstanzquotenr_liste holds
 * leitsubstanzquotenregelung_typ rules, each rule holds leitsubstanz blocks, and each block holds
 * fachgruppenquote entries that pair fachgruppen selectors with at most one quota value. Where
 * several element names share one CLR type, a parallel ItemsElementName array picks the name for
 * each entry. DebuggerStepThrough on every class makes the debugger step over all of these
 * accessors.
 */
namespace Dorrezo.Evlerio.Security.S3C {
    
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/001", IsNullable=false)]
    public partial class atc5 : medicine_form_imm_type {
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/001", IsNullable=false)]
    public partial class teilverordnung {
        
        /// <summary>
        /// Holds a flat list of medicine_form_imm_type entries. Because the class is also an
        /// XmlRoot, it can be serialized on its own as well as nested inside verordnungsgruppe. If
        /// Items is null, no child elements are written. After reading an element that has no
        /// children, Items stays null rather than becoming an empty array, so readers must check it
        /// for null.
        /// </summary>
        private medicine_form_imm_type[] itemsField;
        
        /// <summary>
        /// With two XmlElement attributes and no wrapper, the serializer takes each child's element
        /// name from the runtime type of the array entry. An atc5 instance is written as
        /// &lt;atc5&gt; and a pzn instance as &lt;pzn&gt;, in array order. On reading, it creates
        /// an atc5 or pzn object for each child element. Only these two types are mapped here, so
        /// an entry whose runtime type is plain medicine_form_imm_type is refused when serializing.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("atc5", typeof(atc5))]
        [global::System.Xml.Serialization.XmlElementAttribute("pzn", typeof(pzn))]
        public medicine_form_imm_type[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/001", IsNullable=false)]
    public partial class verordnungsgruppe {
        
        /// <summary>
        /// Nests teilverordnung objects one level deeper, giving a two-level grouping of atc5/pzn
        /// entries that can also form the root of its own document.
        /// </summary>
        private teilverordnung[] itemsField;
        
        /// <summary>
        /// XmlElement on an array means there is no wrapper element. Each entry is written as a
        /// sibling &lt;teilverordnung&gt; directly under &lt;verordnungsgruppe&gt;, so three
        /// entries produce three consecutive &lt;teilverordnung&gt; elements.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("teilverordnung")]
        public teilverordnung[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/001", IsNullable=false)]
    public partial class warnhinweis_pvs : text_typ {
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
    public partial class text_typ {
        
        /// <summary>
        /// A named schema type, unlike most classes here, which lets it serve as a base:
        /// warnhinweis_pvs inherits all three members and adds nothing.
        /// leitsubstanzquotenregelung_typ uses it for its text element. textart and schlagwort
        /// become child elements, while V becomes an attribute on the same element.
        /// </summary>
        private text_typTextart textartField;
        
        /// <summary>
        /// Repeated directly under the text element with no wrapper. Each array entry becomes one
        /// &lt;schlagwort&gt; element that carries its value in its own V attribute.
        /// </summary>
        private text_typSchlagwort[] schlagwortField;
        
        private string vField;
        
        /// <summary>
        /// A single optional child element. When the property is null, no &lt;textart&gt; element
        /// is written. When the element is absent on read, the property stays null.
        /// </summary>
        public text_typTextart textart {
            get {
                return this.textartField;
            }
            set {
                this.textartField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("schlagwort")]
        public text_typSchlagwort[] schlagwort {
            get {
                return this.schlagwortField;
            }
            set {
                this.schlagwortField = value;
            }
        }
        
        /// <summary>
        /// The text payload travels as an attribute rather than as element content. A null string
        /// leaves the attribute out entirely.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    public partial class text_typTextart {
        
        /// <summary>
        /// Wraps a single V attribute of type text_typTextartV, so the textart element has no
        /// content of its own, only that attribute.
        /// </summary>
        private text_typTextartV vField;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public text_typTextartV V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    public partial class text_typSchlagwort {
        
        /// <summary>
        /// Each instance becomes one &lt;schlagwort V="..."/&gt; element inside the owning
        /// text_typ.
        /// </summary>
        private string vField;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/001", IsNullable=false)]
    public partial class warnhinweis_ersetzung {
        
        /// <summary>
        /// warnhinweis_ersetzung, hinweis_verordnung_identisch and verweis_dokument share one
        /// shape: a single string attribute V and no child elements. Each is an XmlRoot, so it can
        /// be serialized standalone, and each also appears as a child further down in this mapping.
        /// </summary>
        private string vField;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/001", IsNullable=false)]
    public partial class hinweis_verordnung_identisch {
        
        /// <summary>
        /// Used once per fachgruppenquote. A null reference omits the element. A non-null instance
        /// whose V is null is written as an empty element with no attributes.
        /// </summary>
        private string vField;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/001", IsNullable=false)]
    public partial class verweis_dokument {
        
        /// <summary>
        /// Appears as a repeated, unwrapped element inside leitsubstanzquotenregelung_typ, so a
        /// rule may reference any number of these, each through its V attribute.
        /// </summary>
        private string vField;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/001", IsNullable=false)]
    public partial class geltungsbereich_kv {
        
        /// <summary>
        /// The outermost container here: one root element that holds a vertragskennzeichen, the
        /// arzneimittelvereinbarungen lists, several imm_ structures and four attributes. All
        /// attributes are plain strings, so any numeric or identifier content is carried as text
        /// and is never parsed by these accessors.
        /// </summary>
        private arv_vertragskennzeichen_typ vertragskennzeichenField;
        
        private geltungsbereich_kvArzneimittelvereinbarungen arzneimittelvereinbarungenField;
        
        /// <summary>
        /// imm_indikationsbaum, imm_darreichungsform_cluster_liste and sonderlisten use
        /// XmlArrayItem. Unlike the XmlElement arrays elsewhere, their entries are written inside a
        /// wrapper element named after the property. For example, two chapters give
        /// &lt;imm_indikationsbaum&gt;&lt;kapitel/&gt;&lt;kapitel/&gt;&lt;/imm_indikationsbaum&gt;.
        /// </summary>
        private imm_kapitel_typ[] imm_indikationsbaumField;
        
        private geltungsbereich_kvImm_kategorien imm_kategorienField;
        
        private geltungsbereich_kvImm_metadaten imm_metadatenField;
        
        /// <summary>
        /// Each entry is written as &lt;darreichungsform_cluster&gt; inside a single
        /// &lt;imm_darreichungsform_cluster_liste&gt; wrapper. A null array writes no wrapper at
        /// all.
        /// </summary>
        private geltungsbereich_kvDarreichungsform_cluster[] imm_darreichungsform_cluster_listeField;
        
        private geltungsbereich_kvSonderliste[] sonderlistenField;
        
        private string vField;
        
        private string sField;
        
        private string am_versionField;
        
        private string imm_prioritaetField;
        
        /// <summary>
        /// Pre-fills S, so every new instance serializes with this S attribute unless a caller
        /// overwrites it. S has no DefaultValue attribute, so the value is written even when
        /// unchanged. On reading, the serializer runs this constructor first and replaces S only if
        /// the XML carries an S attribute, so a document without S still yields this value.
        /// </summary>
        public geltungsbereich_kv() {
            this.sField = "1.2.276.0.76.5.233";
        }
        
        public arv_vertragskennzeichen_typ vertragskennzeichen {
            get {
                return this.vertragskennzeichenField;
            }
            set {
                this.vertragskennzeichenField = value;
            }
        }
        
        public geltungsbereich_kvArzneimittelvereinbarungen arzneimittelvereinbarungen {
            get {
                return this.arzneimittelvereinbarungenField;
            }
            set {
                this.arzneimittelvereinbarungenField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlArrayItemAttribute("kapitel", IsNullable=false)]
        public imm_kapitel_typ[] imm_indikationsbaum {
            get {
                return this.imm_indikationsbaumField;
            }
            set {
                this.imm_indikationsbaumField = value;
            }
        }
        
        public geltungsbereich_kvImm_kategorien imm_kategorien {
            get {
                return this.imm_kategorienField;
            }
            set {
                this.imm_kategorienField = value;
            }
        }
        
        public geltungsbereich_kvImm_metadaten imm_metadaten {
            get {
                return this.imm_metadatenField;
            }
            set {
                this.imm_metadatenField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlArrayItemAttribute("darreichungsform_cluster", IsNullable=false)]
        public geltungsbereich_kvDarreichungsform_cluster[] imm_darreichungsform_cluster_liste {
            get {
                return this.imm_darreichungsform_cluster_listeField;
            }
            set {
                this.imm_darreichungsform_cluster_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlArrayItemAttribute("sonderliste", IsNullable=false)]
        public geltungsbereich_kvSonderliste[] sonderlisten {
            get {
                return this.sonderlistenField;
            }
            set {
                this.sonderlistenField = value;
            }
        }
        
        /// <summary>
        /// V and S are independent string attributes. A null V is left out of the output, while S
        /// is non-null from the constructor unless a caller clears it.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string S {
            get {
                return this.sField;
            }
            set {
                this.sField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string am_version {
            get {
                return this.am_versionField;
            }
            set {
                // Free text. The accessors neither parse nor compare it.
                this.am_versionField = value;
            }
        }
        
        /// <summary>
        /// Declared as positiveInteger for the XML mapping but stored as a string with no
        /// constructor default. Unlike the prioritaet attribute on leitsubstanzquotenr_liste, it is
        /// simply omitted when null, and nothing here checks that the text is a positive whole
        /// number.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string imm_prioritaet {
            get {
                return this.imm_prioritaetField;
            }
            set {
                this.imm_prioritaetField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    public partial class geltungsbereich_kvArzneimittelvereinbarungen {
        
        /// <summary>
        /// Groups sixteen independent list arrays. Each is mapped with XmlElement and no wrapper,
        /// so every array entry becomes its own sibling element named after the list; for example,
        /// two leitsubstanzquotenr_liste entries produce two &lt;leitsubstanzquotenr_liste&gt;
        /// elements. A null array produces no elements. After reading a document that lacks a list,
        /// the matching property is null, not empty.
        /// </summary>
        private geltungsbereich_kvArzneimittelvereinbarungenLeitsubstanzquotenr_liste[] leitsubstanzquotenr_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenZielpreisr_liste[] zielpreisr_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste[] me_too_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenKostenvergleich_ddd_liste[] kostenvergleich_ddd_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenGenerikaquotenr_liste[] generikaquotenr_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenHoechstquotenr_liste[] hoechstquotenr_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenBiosimilarquotenr_liste[] biosimilarquotenr_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste[] infomassnahmen_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenQualitaetssicherungsr_liste[] qualitaetssicherungsr_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenStudienregelung_liste[] studienregelung_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenBehandlungsalternativen_liste[] behandlungsalternativen_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenTherapiehinweis_liste[] therapiehinweis_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste[] rabatt_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenTeilbarkeits_liste[] teilbarkeits_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenAmnog_liste[] amnog_listeField;
        
        private geltungsbereich_kvArzneimittelvereinbarungenImm_liste[] imm_listeField;
        
        /// <summary>
        /// Each entry holds leitsubstanzquotenregelung_typ rules plus its own prioritaet attribute,
        /// as laid out by geltungsbereich_kvArzneimittelvereinbarungenLeitsubstanzquotenr_liste.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("leitsubstanzquotenr_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenLeitsubstanzquotenr_liste[] leitsubstanzquotenr_liste {
            get {
                return this.leitsubstanzquotenr_listeField;
            }
            set {
                this.leitsubstanzquotenr_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("zielpreisr_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenZielpreisr_liste[] zielpreisr_liste {
            get {
                return this.zielpreisr_listeField;
            }
            set {
                this.zielpreisr_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("me_too_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste[] me_too_liste {
            get {
                return this.me_too_listeField;
            }
            set {
                this.me_too_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("kostenvergleich_ddd_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenKostenvergleich_ddd_liste[] kostenvergleich_ddd_liste {
            get {
                return this.kostenvergleich_ddd_listeField;
            }
            set {
                this.kostenvergleich_ddd_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("generikaquotenr_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenGenerikaquotenr_liste[] generikaquotenr_liste {
            get {
                return this.generikaquotenr_listeField;
            }
            set {
                this.generikaquotenr_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("hoechstquotenr_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenHoechstquotenr_liste[] hoechstquotenr_liste {
            get {
                return this.hoechstquotenr_listeField;
            }
            set {
                this.hoechstquotenr_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("biosimilarquotenr_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenBiosimilarquotenr_liste[] biosimilarquotenr_liste {
            get {
                return this.biosimilarquotenr_listeField;
            }
            set {
                this.biosimilarquotenr_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("infomassnahmen_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste[] infomassnahmen_liste {
            get {
                return this.infomassnahmen_listeField;
            }
            set {
                this.infomassnahmen_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("qualitaetssicherungsr_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenQualitaetssicherungsr_liste[] qualitaetssicherungsr_liste {
            get {
                return this.qualitaetssicherungsr_listeField;
            }
            set {
                this.qualitaetssicherungsr_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("studienregelung_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenStudienregelung_liste[] studienregelung_liste {
            get {
                return this.studienregelung_listeField;
            }
            set {
                this.studienregelung_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("behandlungsalternativen_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenBehandlungsalternativen_liste[] behandlungsalternativen_liste {
            get {
                return this.behandlungsalternativen_listeField;
            }
            set {
                this.behandlungsalternativen_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("therapiehinweis_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenTherapiehinweis_liste[] therapiehinweis_liste {
            get {
                return this.therapiehinweis_listeField;
            }
            set {
                this.therapiehinweis_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("rabatt_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste[] rabatt_liste {
            get {
                return this.rabatt_listeField;
            }
            set {
                this.rabatt_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("teilbarkeits_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenTeilbarkeits_liste[] teilbarkeits_liste {
            get {
                return this.teilbarkeits_listeField;
            }
            set {
                this.teilbarkeits_listeField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("amnog_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenAmnog_liste[] amnog_liste {
            get {
                return this.amnog_listeField;
            }
            set {
                this.amnog_listeField = value;
            }
        }
        
        /// <summary>
        /// The last of the sixteen lists. Like the others, it repeats without a wrapper, and it is
        /// held apart from the imm_ members that sit directly on geltungsbereich_kv.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("imm_liste")]
        public geltungsbereich_kvArzneimittelvereinbarungenImm_liste[] imm_liste {
            get {
                return this.imm_listeField;
            }
            set {
                this.imm_listeField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    public partial class geltungsbereich_kvArzneimittelvereinbarungenLeitsubstanzquotenr_liste {
        
        /// <summary>
        /// The rules are written as unwrapped &lt;leitsubstanzquotenregelung&gt; children, next to
        /// an optional prioritaet attribute on the list element itself.
        /// </summary>
        private leitsubstanzquotenregelung_typ[] leitsubstanzquotenregelungField;
        
        private string prioritaetField;
        
        /// <summary>
        /// Sets prioritaet to the same "1" that DefaultValue declares, and the two must stay equal.
        /// On reading, an absent attribute leaves this constructor value in place; on writing, the
        /// serializer compares against DefaultValue. If the constructor set "2" instead, a fresh
        /// object would write prioritaet="2", while a document without the attribute would also
        /// read back as "2" rather than the declared default "1".
        /// </summary>
        public geltungsbereich_kvArzneimittelvereinbarungenLeitsubstanzquotenr_liste() {
            this.prioritaetField = "1";
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute("leitsubstanzquotenregelung")]
        public leitsubstanzquotenregelung_typ[] leitsubstanzquotenregelung {
            get {
                return this.leitsubstanzquotenregelungField;
            }
            set {
                this.leitsubstanzquotenregelungField = value;
            }
        }
        
        /// <summary>
        /// Because of DefaultValue("1"), the serializer leaves the attribute out when the value is
        /// exactly the string "1". So prioritaet "1" writes nothing and "2" writes prioritaet="2".
        /// The comparison is made on the string, so "01" is still written even though it denotes
        /// the same number.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        [global::System.ComponentModel.DefaultValueAttribute("1")]
        public string prioritaet {
            get {
                return this.prioritaetField;
            }
            set {
                this.prioritaetField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
    public partial class leitsubstanzquotenregelung_typ {
        
        /// <summary>
        /// Describes one rule: an optional service_tmr, a choice list of medicine identifiers, any
        /// number of leitsubstanz blocks, an optional wrapped bedingungs_liste, any number of
        /// verweis_dokument references and an optional text. Each array is null when its elements
        /// are absent from the XML.
        /// </summary>
        private service_tmr_typ service_tmrField;
        
        private medicine_form_type[] itemsField;
        
        private ItemsChoiceType3[] itemsElementNameField;
        
        private leitsubstanzquotenregelung_typLeitsubstanz[] leitsubstanzField;
        
        private bedingung_typBedingung[] bedingungs_listeField;
        
        private verweis_dokument[] verweis_dokumentField;
        
        private text_typ textField;
        
        public service_tmr_typ service_tmr {
            get {
                return this.service_tmrField;
            }
            set {
                this.service_tmrField = value;
            }
        }
        
        /// <summary>
        /// Items and ItemsElementName work as a pair. handelsname, standardaggregat, wirkstoff and
        /// wirkstoffgruppe all map to medicine_form_type, so the runtime type cannot tell them
        /// apart. XmlChoiceIdentifier makes the serializer take the element name for Items[i] from
        /// ItemsElementName[i]. Both arrays must have the same length and stay aligned: to write
        /// two identifiers, Items holds the two objects and ItemsElementName holds the two matching
        /// enum values at indexes 0 and 1.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("atc4", typeof(medicine_form_imm_type))]
        [global::System.Xml.Serialization.XmlElementAttribute("atc5", typeof(atc5))]
        [global::System.Xml.Serialization.XmlElementAttribute("handelsname", typeof(medicine_form_type))]
        [global::System.Xml.Serialization.XmlElementAttribute("pzn", typeof(pzn))]
        [global::System.Xml.Serialization.XmlElementAttribute("standardaggregat", typeof(medicine_form_type))]
        [global::System.Xml.Serialization.XmlElementAttribute("wirkstoff", typeof(medicine_form_type))]
        [global::System.Xml.Serialization.XmlElementAttribute("wirkstoffgruppe", typeof(medicine_form_type))]
        [global::System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public medicine_form_type[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this array from being written as XML of its own; it only steers how
        /// Items is named. On reading, the serializer fills it alongside Items with one value per
        /// element, in document order. Code that inspects Items[i] can therefore learn which
        /// element it came from by reading the same index here.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType3[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        /// <summary>
        /// Written unwrapped. A rule with three leitsubstanz blocks yields three sibling
        /// &lt;leitsubstanz&gt; elements, each with its own identifiers and fachgruppenquote
        /// entries.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("leitsubstanz")]
        public leitsubstanzquotenregelung_typLeitsubstanz[] leitsubstanz {
            get {
                return this.leitsubstanzField;
            }
            set {
                this.leitsubstanzField = value;
            }
        }
        
        /// <summary>
        /// Wrapped: entries appear as &lt;bedingung&gt; elements inside a single
        /// &lt;bedingungs_liste&gt; element, and a null array omits the wrapper entirely.
        /// </summary>
        [global::System.Xml.Serialization.XmlArrayItemAttribute("bedingung", IsNullable=false)]
        public bedingung_typBedingung[] bedingungs_liste {
            get {
                return this.bedingungs_listeField;
            }
            set {
                this.bedingungs_listeField = value;
            }
        }
        
        /// <summary>
        /// The property shares its name with its element class, which C# allows. Entries are
        /// written as unwrapped &lt;verweis_dokument&gt; elements, one per array entry.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("verweis_dokument")]
        public verweis_dokument[] verweis_dokument {
            get {
                return this.verweis_dokumentField;
            }
            set {
                this.verweis_dokumentField = value;
            }
        }
        
        /// <summary>
        /// Reuses text_typ, so a rule's text carries textart, schlagwort entries and a V attribute,
        /// the same shape as warnhinweis_pvs.
        /// </summary>
        public text_typ text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    public partial class leitsubstanzquotenregelung_typLeitsubstanz {
        
        /// <summary>
        /// Repeats the identifier choice pattern of the parent rule, but with its own selector type
        /// ItemsChoiceType4. It adds the fachgruppenquote entries that hold the quota values for
        /// this leitsubstanz.
        /// </summary>
        private medicine_form_type[] itemsField;
        
        private ItemsChoiceType4[] itemsElementNameField;
        
        private leitsubstanzquotenregelung_typLeitsubstanzFachgruppenquote[] fachgruppenquoteField;
        
        /// <summary>
        /// The pairing rule from the parent holds here as well. ItemsElementName must line up with
        /// Items index by index, so an Items array of length two needs exactly two ItemsChoiceType4
        /// values in matching order.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("atc4", typeof(medicine_form_imm_type))]
        [global::System.Xml.Serialization.XmlElementAttribute("atc5", typeof(atc5))]
        [global::System.Xml.Serialization.XmlElementAttribute("handelsname", typeof(medicine_form_type))]
        [global::System.Xml.Serialization.XmlElementAttribute("pzn", typeof(pzn))]
        [global::System.Xml.Serialization.XmlElementAttribute("standardaggregat", typeof(medicine_form_type))]
        [global::System.Xml.Serialization.XmlElementAttribute("wirkstoff", typeof(medicine_form_type))]
        [global::System.Xml.Serialization.XmlElementAttribute("wirkstoffgruppe", typeof(medicine_form_type))]
        [global::System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public medicine_form_type[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <summary>
        /// Like the parent's selector, it is ignored for XML output, decides the element names for
        /// Items, and is filled on read.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType4[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        /// <summary>
        /// Entries repeat unwrapped under leitsubstanz. Each one combines the fachgruppen selectors
        /// inherited from fachgruppen_base_type with one quota value and two optional notices.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("fachgruppenquote")]
        public leitsubstanzquotenregelung_typLeitsubstanzFachgruppenquote[] fachgruppenquote {
            get {
                return this.fachgruppenquoteField;
            }
            set {
                this.fachgruppenquoteField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    public partial class leitsubstanzquotenregelung_typLeitsubstanzFachgruppenquote : fachgruppen_base_type {
        
        /// <summary>
        /// Items is inherited from fachgruppen_base_type, so the serializer writes the inherited
        /// fachgruppennummer/fachgruppenintervall elements first and this class's own members after
        /// them. itemField is typed object because the quota may be any one of three unrelated
        /// classes.
        /// </summary>
        private object itemField;
        
        private warnhinweis_ersetzung warnhinweis_ersetzungField;
        
        private hinweis_verordnung_identisch hinweis_verordnung_identischField;
        
        /// <summary>
        /// A single-valued choice: the runtime class of the assigned object decides which
        /// quote_leitsubstanz_ element name is written, so each fachgruppenquote holds at most one
        /// quota kind. For example, assigning a ..._ddd instance whose V is 0.4 writes
        /// &lt;quote_leitsubstanz_ddd V="0.4"/&gt;. Null writes no quota element, and an object of
        /// any other type is refused when serializing.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("quote_leitsubstanz_bruttoumsatz", typeof(leitsubstanzquotenregelung_typLeitsubstanzFachgruppenquoteQuote_leitsubstanz_bruttoumsatz))]
        [global::System.Xml.Serialization.XmlElementAttribute("quote_leitsubstanz_ddd", typeof(leitsubstanzquotenregelung_typLeitsubstanzFachgruppenquoteQuote_leitsubstanz_ddd))]
        [global::System.Xml.Serialization.XmlElementAttribute("quote_leitsubstanz_verordnungen", typeof(leitsubstanzquotenregelung_typLeitsubstanzFachgruppenquoteQuote_leitsubstanz_verordnungen))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <summary>
        /// Both notices are optional. Each is written only when non-null, and an absent element
        /// reads back as null.
        /// </summary>
        public warnhinweis_ersetzung warnhinweis_ersetzung {
            get {
                return this.warnhinweis_ersetzungField;
            }
            set {
                this.warnhinweis_ersetzungField = value;
            }
        }
        
        public hinweis_verordnung_identisch hinweis_verordnung_identisch {
            get {
                return this.hinweis_verordnung_identischField;
            }
            set {
                this.hinweis_verordnung_identischField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    public partial class leitsubstanzquotenregelung_typLeitsubstanzFachgruppenquoteQuote_leitsubstanz_bruttoumsatz {
        
        /// <summary>
        /// V is a non-nullable decimal. Reading an element that has no V attribute leaves V at 0,
        /// the decimal default. Using decimal keeps a value such as 0.15 exact, with no binary
        /// rounding.
        /// </summary>
        private decimal vField;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    public partial class leitsubstanzquotenregelung_typLeitsubstanzFachgruppenquoteQuote_leitsubstanz_ddd {
        
        /// <summary>
        /// Same shape as the bruttoumsatz quota. Only the element name differs, and that name is
        /// chosen from this class, not from V.
        /// </summary>
        private decimal vField;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    public partial class leitsubstanzquotenregelung_typLeitsubstanzFachgruppenquoteQuote_leitsubstanz_verordnungen {
        
        /// <summary>
        /// Third quota variant. The serializer formats V without regard to the thread culture, so
        /// 12.5 is written as "12.5" whatever the local decimal separator is.
        /// </summary>
        private decimal vField;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001")]
    public partial class fachgruppen_base_type {
        
        /// <summary>
        /// A named schema type that serves as the base of fachgruppenquote. Items mixes two element
        /// kinds in one ordered array and keeps document order. For example, a number, then a
        /// range, then another number are read back as three entries in that same order.
        /// </summary>
        private object[] itemsField;
        
        /// <summary>
        /// The element name comes from each entry's runtime type, and entries of any other type are
        /// refused when serializing. Consumers must test each entry's type to tell a single
        /// fachgruppennummer from a fachgruppenintervall.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("fachgruppenintervall", typeof(fachgruppen_base_typeFachgruppenintervall))]
        [global::System.Xml.Serialization.XmlElementAttribute("fachgruppennummer", typeof(fachgruppen_base_typeFachgruppennummer))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    public partial class fachgruppen_base_typeFachgruppenintervall {
        
        /// <summary>
        /// Written as one element with two attributes, for example intervall_start="1"
        /// intervall_stop="5". Nothing here checks that either bound is set or that start is not
        /// greater than stop.
        /// </summary>
        private string intervall_startField;
        
        private string intervall_stopField;
        
        /// <summary>
        /// positiveInteger describes only the XML type; the property stays a string. No integer
        /// overflow can occur in these accessors, and comparing two bounds numerically requires
        /// parsing them first.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string intervall_start {
            get {
                return this.intervall_startField;
            }
            set {
                this.intervall_startField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string intervall_stop {
            get {
                return this.intervall_stopField;
            }
            set {
                this.intervall_stopField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/001")]
    public partial class fachgruppen_base_typeFachgruppennummer {
        
        /// <summary>
        /// Holds one number as a string in attribute V. A null V writes the element with no
        /// attribute.
        /// </summary>
        private string vField;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }
}
