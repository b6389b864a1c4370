#pragma warning disable 1591


namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public partial class TeilnahmeListeContainer : ContainerVertragspartnerBasis {
        
        private Teilnahmeanfrage[] teilnahmeanfragenField;
        
        private bool testuebermittlungField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Teilnahmeanfrage[] Teilnahmeanfragen {
            get {
                return this.teilnahmeanfragenField;
            }
            set {
                this.teilnahmeanfragenField = value;
                this.RaisePropertyChanged("Teilnahmeanfragen");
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
    }
}

#pragma warning restore 1591
