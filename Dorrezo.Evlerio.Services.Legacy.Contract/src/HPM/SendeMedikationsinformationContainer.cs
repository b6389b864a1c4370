namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class SendeMedikationsinformationContainer : ContainerBsnrBasis {
        
        private string lanrField;
        
        private System.Xml.XmlNode cdaDokumentField;
        
        private bool nurPrueflaufField;
        
        private bool testuebermittlungField;
        
        public SendeMedikationsinformationContainer() {
            this.nurPrueflaufField = false;
        }
        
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
        public System.Xml.XmlNode CdaDokument {
            get {
                return this.cdaDokumentField;
            }
            set {
                this.cdaDokumentField = value;
                this.RaisePropertyChanged("CdaDokument");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.ComponentModel.DefaultValueAttribute(false)]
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
