using System.Xml.Serialization;

// 
// Dieser Quellcode wurde automatisch generiert von xsd, Version=4.8.3928.0.
// 

namespace Dorrezo.Evlerio.Beo.Remedy
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/sdhm/001", IsNullable=false)]
    public partial class sdhm_stammdaten {
         
        private kapitel[] kapitelField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kapitel")]
        public kapitel[] kapitel {
            get {
                return this.kapitelField;
            }
            set {
                this.kapitelField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/sdhm/001", IsNullable=false)]
    public partial class kapitel {
        
        private diagnosegruppe[] diagnosegruppeField;
        
        private string vField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("diagnosegruppe")]
        public diagnosegruppe[] diagnosegruppe {
            get {
                return this.diagnosegruppeField;
            }
            set {
                this.diagnosegruppeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/sdhm/001", IsNullable=false)]
    public partial class diagnosegruppe {
        
        private erlaeuterung erlaeuterungField;
        
        private diagnosegruppeHinweis[] hinweis_listeField;
        
        private erkrankung_liste erkrankung_listeField;
        
        private leitsymptomatik_liste leitsymptomatik_listeField;
        
        private heilmittelverordnung heilmittelverordnungField;
        
        private diagnosegruppeIcd_code[] erforderliche_diagnosenField;
        
        private string vField;
        
        private string dnField;
        
        private string sField;

        public diagnosegruppe() {
            this.sField = "1.2.276.0.76.3.1.1.5.2.38";
        }
        
        /// <remarks/>
        public erlaeuterung erlaeuterung {
            get {
                return this.erlaeuterungField;
            }
            set {
                this.erlaeuterungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("hinweis", IsNullable=false)]
        public diagnosegruppeHinweis[] hinweis_liste {
            get {
                return this.hinweis_listeField;
            }
            set {
                this.hinweis_listeField = value;
            }
        }
        
        /// <remarks/>
        public erkrankung_liste erkrankung_liste {
            get {
                return this.erkrankung_listeField;
            }
            set {
                this.erkrankung_listeField = value;
            }
        }
        
        /// <remarks/>
        public leitsymptomatik_liste leitsymptomatik_liste {
            get {
                return this.leitsymptomatik_listeField;
            }
            set {
                this.leitsymptomatik_listeField = value;
            }
        }
        
        /// <remarks/>
        public heilmittelverordnung heilmittelverordnung {
            get {
                return this.heilmittelverordnungField;
            }
            set {
                this.heilmittelverordnungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("icd_code", IsNullable=false)]
        public diagnosegruppeIcd_code[] erforderliche_diagnosen {
            get {
                return this.erforderliche_diagnosenField;
            }
            set {
                this.erforderliche_diagnosenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DN {
            get {
                return this.dnField;
            }
            set {
                this.dnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string S {
            get {
                return this.sField;
            }
            set {
                this.sField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/sdhm/001", IsNullable=false)]
    public partial class erlaeuterung {
        
        private string vField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/sdhm/001")]
    public partial class icd_code_typ {
        
        private string vField;
        
        public icd_code_typ() {
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/sdhm/001", IsNullable=false)]
    public partial class ergaenzendes_heilmittel {
        
        private ergaenzendes_heilmittelName nameField;
        
        private ergaenzendes_heilmittelReihenfolge reihenfolgeField;
        
        private positionsnr[] positionsnr_listeField;
        
        private ergaenzendes_heilmittelMassagetechnik massagetechnikField;
        
        /// <remarks/>
        public ergaenzendes_heilmittelName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public ergaenzendes_heilmittelReihenfolge reihenfolge {
            get {
                return this.reihenfolgeField;
            }
            set {
                this.reihenfolgeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("positionsnr", IsNullable=false)]
        public positionsnr[] positionsnr_liste {
            get {
                return this.positionsnr_listeField;
            }
            set {
                this.positionsnr_listeField = value;
            }
        }
        
        /// <remarks/>
        public ergaenzendes_heilmittelMassagetechnik massagetechnik {
            get {
                return this.massagetechnikField;
            }
            set {
                this.massagetechnikField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class ergaenzendes_heilmittelName {
        
        private string vField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    public partial class ergaenzendes_heilmittelReihenfolge {
        
        private int vField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/sdhm/001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/sdhm/001", IsNullable=false)]
    public partial class positionsnr {
        
        private string vField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
