#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public partial class VerordnungsContainer : VertragsContainer {
        
        private VerordnungsDokumentation[] dokumentationenField;
        
        private bool testuebermittlungField;
        
        private bool nurPrueflaufField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public VerordnungsDokumentation[] Dokumentationen {
            get {
                return this.dokumentationenField;
            }
            set {
                this.dokumentationenField = value;
                this.RaisePropertyChanged("Dokumentationen");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Testuebermittlung {
            get {
                return this.testuebermittlungField;
            }
            set {
                this.testuebermittlungField = value;
                this.RaisePropertyChanged("Testuebermittlung");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool NurPrueflauf {
            get {
                return this.nurPrueflaufField;
            }
            set {
                this.nurPrueflaufField = value;
                this.RaisePropertyChanged("NurPrueflauf");
            }
        }
    }
}

#pragma warning restore 1591
