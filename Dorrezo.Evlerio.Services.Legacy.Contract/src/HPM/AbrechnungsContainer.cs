namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class AbrechnungsContainer : VertragsContainer {
        
        private AbrechnungsDokumentation[] dokumentationenField;
        
        private bool testuebermittlungField;
        
        private bool nurPrueflaufField;
        
        private Uebertragungsart uebertragungsartField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AbrechnungsDokumentation[] Dokumentationen {
            get {
                return this.dokumentationenField;
            }
            set {
                this.dokumentationenField = value;
                this.RaisePropertyChanged("Dokumentationen");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Uebertragungsart Uebertragungsart {
            get {
                return this.uebertragungsartField;
            }
            set {
                this.uebertragungsartField = value;
                this.RaisePropertyChanged("Uebertragungsart");
            }
        }
    }
}
