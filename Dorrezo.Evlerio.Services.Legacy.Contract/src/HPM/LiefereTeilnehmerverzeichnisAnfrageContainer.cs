#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public partial class LiefereTeilnehmerverzeichnisAnfrageContainer : ContainerVertragspartnerBasis {
        
        private string abrufcodeField;
        
        private string dokumentIdentifikatorField;
        
        private bool testuebermittlungField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Abrufcode {
            get {
                return this.abrufcodeField;
            }
            set {
                this.abrufcodeField = value;
                this.RaisePropertyChanged("Abrufcode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DokumentIdentifikator {
            get {
                return this.dokumentIdentifikatorField;
            }
            set {
                this.dokumentIdentifikatorField = value;
                this.RaisePropertyChanged("DokumentIdentifikator");
            }
        }
        
        /// <remarks/>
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

#pragma warning restore 1591
