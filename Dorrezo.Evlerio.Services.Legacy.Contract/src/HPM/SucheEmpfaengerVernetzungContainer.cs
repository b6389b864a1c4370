namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class SucheEmpfaengerVernetzungContainer : ContainerBsnrBasis {
        
        private string lanrField;
        
        private SuchbegriffEmpfaengerVernetzung suchbegriffField;
        
        private KontextType kontextField;
        
        private bool testuebermittlungField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Lanr {
            get {
                return this.lanrField;
            }
            set {
                this.lanrField = value;
                this.RaisePropertyChanged("Lanr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SuchbegriffEmpfaengerVernetzung Suchbegriff {
            get {
                return this.suchbegriffField;
            }
            set {
                this.suchbegriffField = value;
                this.RaisePropertyChanged("Suchbegriff");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public KontextType Kontext {
            get {
                return this.kontextField;
            }
            set {
                this.kontextField = value;
                this.RaisePropertyChanged("Kontext");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool Testuebermittlung {
            get {
                return this.testuebermittlungField;
            }
            set {
                this.testuebermittlungField = value;
                this.RaisePropertyChanged("Testuebermittlung");
            }
        }

        public SucheEmpfaengerVernetzungContainer() {
        }
    }
}
