namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://weldelor-rz.de/hpm")]
    public class SendeMedikationsinformationPflegearztContainer : ContainerBsnrBasis {
        
        private string lanrField;
        
        private byte[] zertifikatBetriebsstaetteField;
        
        private Patient patientField;
        
        private bool entfernePflegearztZuordnungField;
        
        private bool testuebermittlungField;
        
        public SendeMedikationsinformationPflegearztContainer() {
            this.entfernePflegearztZuordnungField = false;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=1)]
        public byte[] ZertifikatBetriebsstaette {
            get {
                return this.zertifikatBetriebsstaetteField;
            }
            set {
                this.zertifikatBetriebsstaetteField = value;
                this.RaisePropertyChanged("ZertifikatBetriebsstaette");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Patient Patient {
            get {
                return this.patientField;
            }
            set {
                this.patientField = value;
                this.RaisePropertyChanged("Patient");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool EntfernePflegearztZuordnung {
            get {
                return this.entfernePflegearztZuordnungField;
            }
            set {
                this.entfernePflegearztZuordnungField = value;
                this.RaisePropertyChanged("EntfernePflegearztZuordnung");
            }
        }
        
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
    }
}
