namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class ErzeugeZertifikatBetriebsstaetteContainer : ContainerBsnrBasis {
        
        private string lanrField;

        private ArztIdentifikationZertifikatType arztIdentifikationZertifikatField;
        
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
        public ArztIdentifikationZertifikatType ArztIdentifikationZertifikat {
            get {
                return this.arztIdentifikationZertifikatField;
            }
            set {
                this.arztIdentifikationZertifikatField = value;
                this.RaisePropertyChanged("ArztIdentifikationZertifikat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Testuebermittlung {
            get {
                return this.testuebermittlungField;
            }
            set {
                this.testuebermittlungField = value;
                this.RaisePropertyChanged("Testuebermittlung");
            }
        }
    }
}
