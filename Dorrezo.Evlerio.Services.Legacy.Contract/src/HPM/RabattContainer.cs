#pragma warning disable 1591


namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArzneimittelInformationenContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubstitutionContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArzneimittelListeContainer))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public abstract partial class RabattContainer : ContainerBasis {
        
        private string ikField;
        
        private System.DateTime referenzDatumField;
        
        private string vertragsIdentifikatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IK {
            get {
                return this.ikField;
            }
            set {
                this.ikField = value;
                this.RaisePropertyChanged("IK");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime ReferenzDatum {
            get {
                return this.referenzDatumField;
            }
            set {
                this.referenzDatumField = value;
                this.RaisePropertyChanged("ReferenzDatum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string VertragsIdentifikator {
            get {
                return this.vertragsIdentifikatorField;
            }
            set {
                this.vertragsIdentifikatorField = value;
                this.RaisePropertyChanged("VertragsIdentifikator");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public partial class ArzneimittelInformationenContainer : RabattContainer {
        
        private string[] pZNsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public string[] PZNs {
            get {
                return this.pZNsField;
            }
            set {
                this.pZNsField = value;
                this.RaisePropertyChanged("PZNs");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public partial class SubstitutionContainer : RabattContainer {
        
        private string pZNField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PZN {
            get {
                return this.pZNField;
            }
            set {
                this.pZNField = value;
                this.RaisePropertyChanged("PZN");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public partial class ArzneimittelListeContainer : RabattContainer {
    }
}

#pragma warning restore 1591
