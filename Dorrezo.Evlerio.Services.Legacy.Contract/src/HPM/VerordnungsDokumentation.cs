using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://weldelor-rz.de/hpm")]
    public class VerordnungsDokumentation : object, INotifyPropertyChanged {
        
        private Patient patientField;
        
        private Verordnungen verordnungenField;
        
        [XmlElement(Order=0)]
        public Patient Patient {
            get {
                return this.patientField;
            }
            set {
                this.patientField = value;
                this.RaisePropertyChanged("Patient");
            }
        }
        
        [XmlElement(Order=1)]
        public Verordnungen Verordnungen {
            get {
                return this.verordnungenField;
            }
            set {
                this.verordnungenField = value;
                this.RaisePropertyChanged("Verordnungen");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
