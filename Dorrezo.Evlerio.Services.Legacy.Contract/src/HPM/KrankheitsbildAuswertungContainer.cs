#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public partial class KrankheitsbildAuswertungContainer : ContainerVertragspartnerBasis {
        
        private string vertragsIdentifikatorField;
        
        private string auswertungsKontextField;
        
        private int auswertungsJahrField;
        
        private int auswertungsQuartalField;
        
        private KrankheitsbildAuswertungPatient[] patientenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VertragsIdentifikator {
            get {
                return this.vertragsIdentifikatorField;
            }
            set {
                this.vertragsIdentifikatorField = value;
                this.RaisePropertyChanged("VertragsIdentifikator");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AuswertungsKontext {
            get {
                return this.auswertungsKontextField;
            }
            set {
                this.auswertungsKontextField = value;
                this.RaisePropertyChanged("AuswertungsKontext");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int AuswertungsJahr {
            get {
                return this.auswertungsJahrField;
            }
            set {
                this.auswertungsJahrField = value;
                this.RaisePropertyChanged("AuswertungsJahr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int AuswertungsQuartal {
            get {
                return this.auswertungsQuartalField;
            }
            set {
                this.auswertungsQuartalField = value;
                this.RaisePropertyChanged("AuswertungsQuartal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Patient", IsNullable=false)]
        public KrankheitsbildAuswertungPatient[] Patienten {
            get {
                return this.patientenField;
            }
            set {
                this.patientenField = value;
                this.RaisePropertyChanged("Patienten");
            }
        }
    }
}

#pragma warning restore 1591
