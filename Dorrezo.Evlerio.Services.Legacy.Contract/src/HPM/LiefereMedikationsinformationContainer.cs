namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class LiefereMedikationsinformationContainer : ContainerBsnrBasis {
        
        private string lanrField;
        
        private byte[] zertifikatBetriebsstaetteField;
        
        private string versichertennummerField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=1)]
        public byte[] ZertifikatBetriebsstaette {
            get {
                return this.zertifikatBetriebsstaetteField;
            }
            set {
                this.zertifikatBetriebsstaetteField = value;
                this.RaisePropertyChanged("ZertifikatBetriebsstaette");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Versichertennummer {
            get {
                return this.versichertennummerField;
            }
            set {
                this.versichertennummerField = value;
                this.RaisePropertyChanged("Versichertennummer");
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

        public LiefereMedikationsinformationContainer() {
        }
    }
}
