namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class SendeArztbriefContainer : ContainerBsnrBasis {
        
        private string lanrField;
        
        private ArztbriefEmpfaenger[] arztbriefEmpfaengerField;
        
        private System.Xml.XmlNode cdaDokumentField;
        
        private System.Xml.XmlNode signaturCdaDokumentField;
        
        private byte[] pdfDokumentField;
        
        private bool nurPrueflaufField;
        
        private bool testuebermittlungField;
        
        public SendeArztbriefContainer() {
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
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ArztbriefEmpfaenger[] ArztbriefEmpfaenger {
            get {
                return this.arztbriefEmpfaengerField;
            }
            set {
                this.arztbriefEmpfaengerField = value;
                this.RaisePropertyChanged("ArztbriefEmpfaenger");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.Xml.XmlNode CdaDokument {
            get {
                return this.cdaDokumentField;
            }
            set {
                this.cdaDokumentField = value;
                this.RaisePropertyChanged("CdaDokument");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.Xml.XmlNode SignaturCdaDokument {
            get {
                return this.signaturCdaDokumentField;
            }
            set {
                this.signaturCdaDokumentField = value;
                this.RaisePropertyChanged("SignaturCdaDokument");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=4)]
        public byte[] PdfDokument {
            get {
                return this.pdfDokumentField;
            }
            set {
                this.pdfDokumentField = value;
                this.RaisePropertyChanged("PdfDokument");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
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
