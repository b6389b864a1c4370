#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public partial class SendeVorEinschreibeLeistungContainer : VertragsContainer {
        
        private Patient patientField;
        
        private VorEinschreibeLeistung vorEinschreibeLeistungField;
        
        private bool testuebermittlungField;
        
        private bool nurPrueflaufField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Patient Patient {
            get {
                return this.patientField;
            }
            set {
                this.patientField = value;
                this.RaisePropertyChanged("Patient");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VorEinschreibeLeistung VorEinschreibeLeistung {
            get {
                return this.vorEinschreibeLeistungField;
            }
            set {
                this.vorEinschreibeLeistungField = value;
                this.RaisePropertyChanged("VorEinschreibeLeistung");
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool NurPrueflauf {
            get {
                return this.nurPrueflaufField;
            }
            set {
                this.nurPrueflaufField = value;
                this.RaisePropertyChanged("NurPrueflauf");
            }
        }
    }
}

#pragma warning restore 1591
