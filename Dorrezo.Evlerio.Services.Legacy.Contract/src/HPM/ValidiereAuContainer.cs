namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class ValidiereAuContainer : ContainerBsnrBasis {
        
        private string lanrField;
        
        private System.Xml.XmlNode fhirDokumentField;
        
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
        public System.Xml.XmlNode FhirDokument {
            get {
                return this.fhirDokumentField;
            }
            set {
                this.fhirDokumentField = value;
                this.RaisePropertyChanged("FhirDokument");
            }
        }

        public ValidiereAuContainer() {
        }
    }
}
