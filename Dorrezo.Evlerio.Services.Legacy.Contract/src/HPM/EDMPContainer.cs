#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public partial class EDMPContainer : ContainerVertragspartnerBasis {
        
        private string filenameField;
        
        private byte[] fileContentField;
        
        private string ikField;
        
        private System.Nullable<System.DateTime> dokumentationsDatumField;
        
        private bool testuebermittlungField;
        
        private string vertragsIdentifikatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
                this.RaisePropertyChanged("Filename");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=1)]
        public byte[] FileContent {
            get {
                return this.fileContentField;
            }
            set {
                this.fileContentField = value;
                this.RaisePropertyChanged("FileContent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string IK {
            get {
                return this.ikField;
            }
            set {
                this.ikField = value;
                this.RaisePropertyChanged("IK");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=3)]
        public System.Nullable<System.DateTime> DokumentationsDatum {
            get {
                return this.dokumentationsDatumField;
            }
            set {
                this.dokumentationsDatumField = value;
                this.RaisePropertyChanged("DokumentationsDatum");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string VertragsIdentifikator {
            get {
                return this.vertragsIdentifikatorField;
            }
            set {
                this.vertragsIdentifikatorField = value;
                this.RaisePropertyChanged("VertragsIdentifikator");
            }
        }
    }
}

#pragma warning restore 1591
