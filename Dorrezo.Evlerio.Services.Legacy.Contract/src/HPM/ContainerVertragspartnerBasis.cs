#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereTeilnehmerverzeichnisAnfrageContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LiefereBereitgestellteTeilnehmerverzeichnisseAnfrageContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KrankheitsbildAuswertungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VertragsContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendeVorEinschreibeLeistungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VerordnungsContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbrechnungsContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDMPContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeilnahmeerklaerungContainer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TeilnahmeListeContainer))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public abstract partial class ContainerVertragspartnerBasis : ContainerBsnrBasis {
        
        private string vertragspartneridentifikatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Vertragspartneridentifikator {
            get {
                return this.vertragspartneridentifikatorField;
            }
            set {
                this.vertragspartneridentifikatorField = value;
                this.RaisePropertyChanged("Vertragspartneridentifikator");
            }
        }
    }
}

#pragma warning restore 1591
