#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendeVorEinschreibeLeistungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VerordnungsContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbrechnungsContainer))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public partial class VertragsContainer : ContainerVertragspartnerBasis {
        
        private Vertragskontext vertragskontextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Vertragskontext Vertragskontext {
            get {
                return this.vertragskontextField;
            }
            set {
                this.vertragskontextField = value;
                this.RaisePropertyChanged("Vertragskontext");
            }
        }
    }
}

#pragma warning restore 1591
