namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class SigniereCdaDokumentContainer : ContainerBsnrBasis {
        
        private string lanrField;
        
        private System.Xml.XmlNode cdaDokumentField;
        
        private byte[] zertifikatArztField;
        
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
        public System.Xml.XmlNode CdaDokument {
            get {
                return this.cdaDokumentField;
            }
            set {
                this.cdaDokumentField = value;
                this.RaisePropertyChanged("CdaDokument");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=2)]
        public byte[] ZertifikatArzt {
            get {
                return this.zertifikatArztField;
            }
            set {
                this.zertifikatArztField = value;
                this.RaisePropertyChanged("ZertifikatArzt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Kennwort {
            get {
                return this.kennwortField;
            }
            set {
                this.kennwortField = value;
                this.RaisePropertyChanged("Kennwort");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool Testuebermittlung {
            get {
                return this.testuebermittlungField;
            }
            set {
                this.testuebermittlungField = value;
                this.RaisePropertyChanged("Testuebermittlung");
            }
        }

        public SigniereCdaDokumentContainer() {
        }
    }
}
