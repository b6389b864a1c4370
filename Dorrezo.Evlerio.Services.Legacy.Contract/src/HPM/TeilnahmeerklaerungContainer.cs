#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public partial class TeilnahmeerklaerungContainer : ContainerVertragspartnerBasis {
        
        private TeilnahmeerklaerungPatient[] teilnahmeerklaerungenField;
        
        private bool testuebermittlungField;
        
        private string vertragsIdentifikatorField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public TeilnahmeerklaerungPatient[] Teilnahmeerklaerungen {
            get {
                return this.teilnahmeerklaerungenField;
            }
            set {
                this.teilnahmeerklaerungenField = value;
                this.RaisePropertyChanged("Teilnahmeerklaerungen");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
