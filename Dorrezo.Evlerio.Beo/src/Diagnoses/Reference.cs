namespace Dorrezo.Evlerio.Beo.Diagnoses {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/krw/001")]
    [System.Xml.Serialization.XmlRootAttribute("kodierregel_liste", Namespace="urn:ehd/krw/001", IsNullable=false)]
    public class kodierregel_liste_typ {
        
        private kodierregel[] kodierregelField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("kodierregel")]
        public kodierregel[] kodierregel {
            get {
                return this.kodierregelField;
            }
            set {
                this.kodierregelField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ehd/krw/001", IsNullable=false)]
    public class kodierregel : kodierregel_typ {
        
        private string vtField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VT {
            get {
                return this.vtField;
            }
            set {
                this.vtField = value;
            }
        }
    }
}
