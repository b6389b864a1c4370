namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class ValidiereEinweisungsbriefContainer : ContainerBsnrBasis {
        
        private System.Xml.XmlNode cdaDokumentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.Xml.XmlNode CdaDokument {
            get {
                return this.cdaDokumentField;
            }
            set {
                this.cdaDokumentField = value;
                this.RaisePropertyChanged("CdaDokument");
            }
        }
    }
}
