namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class ErzeugeZertifikatArztContainer : ContainerBsnrBasis {
        
        private string lanrField;
        
        private ArztIdentifikationType arztIdentifikationField;
        
        private string kennwortField;
        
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
        public ArztIdentifikationType ArztIdentifikation {
            get {
                return this.arztIdentifikationField;
            }
            set {
                this.arztIdentifikationField = value;
                this.RaisePropertyChanged("ArztIdentifikation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Kennwort {
            get {
                return this.kennwortField;
            }
            set {
                this.kennwortField = value;
                this.RaisePropertyChanged("Kennwort");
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

        public ErzeugeZertifikatArztContainer() {
        }
    }
}
