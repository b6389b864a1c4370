using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM
{
    [GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://weldelor-rz.de/hpm")]
    public class Diagnose : object, INotifyPropertyChanged {
        
        private DiagnoseCodeSystemName codeSystemNameField;
        
        private System.DateTime dokumentationsDatumField;
        
        private string diagnoseCodeField;
        
        private DiagnoseSicherheit sicherheitField;
        
        private DiagnoseSeitenlokalisation seitenlokalisationField;
        
        private bool istDauerDiagnoseField;
        
        private string diagnoseIdField;
        
        private Stellvertreter stellvertreterField;
        
        private string diagnoseausnahmetatbestandField;
        
        private string diagnoseerlaeuterungField;
        
        [XmlElement(Order=0)]
        public DiagnoseCodeSystemName CodeSystemName {
            get {
                return this.codeSystemNameField;
            }
            set {
                this.codeSystemNameField = value;
                this.RaisePropertyChanged("CodeSystemName");
            }
        }
        
        [XmlElement(DataType="date", Order=1)]
        public System.DateTime DokumentationsDatum {
            get {
                return this.dokumentationsDatumField;
            }
            set {
                this.dokumentationsDatumField = value;
                this.RaisePropertyChanged("DokumentationsDatum");
            }
        }
        
        [XmlElement(Order=2)]
        public string DiagnoseCode {
            get {
                return this.diagnoseCodeField;
            }
            set {
                this.diagnoseCodeField = value;
                this.RaisePropertyChanged("DiagnoseCode");
            }
        }
        
        [XmlElement(Order=3)]
        public DiagnoseSicherheit Sicherheit {
            get {
                return this.sicherheitField;
            }
            set {
                this.sicherheitField = value;
                this.RaisePropertyChanged("Sicherheit");
            }
        }
        
        [XmlElement(Order=4)]
        public DiagnoseSeitenlokalisation Seitenlokalisation {
            get {
                return this.seitenlokalisationField;
            }
            set {
                this.seitenlokalisationField = value;
                this.RaisePropertyChanged("Seitenlokalisation");
            }
        }
        
        [XmlElement(Order=5)]
        public bool IstDauerDiagnose {
            get {
                return this.istDauerDiagnoseField;
            }
            set {
                this.istDauerDiagnoseField = value;
                this.RaisePropertyChanged("IstDauerDiagnose");
            }
        }
        
        [XmlElement(Order=6)]
        public string DiagnoseId {
            get {
                return this.diagnoseIdField;
            }
            set {
                this.diagnoseIdField = value;
                this.RaisePropertyChanged("DiagnoseId");
            }
        }
        
        [XmlElement(Order=7)]
        public Stellvertreter Stellvertreter {
            get {
                return this.stellvertreterField;
            }
            set {
                this.stellvertreterField = value;
                this.RaisePropertyChanged("Stellvertreter");
            }
        }
        
        [XmlElement(Order=8)]
        public string Diagnoseausnahmetatbestand {
            get {
                return this.diagnoseausnahmetatbestandField;
            }
            set {
                this.diagnoseausnahmetatbestandField = value;
                this.RaisePropertyChanged("Diagnoseausnahmetatbestand");
            }
        }
        
        [XmlElement(Order=9)]
        public string Diagnoseerlaeuterung {
            get {
                return this.diagnoseerlaeuterungField;
            }
            set {
                this.diagnoseerlaeuterungField = value;
                this.RaisePropertyChanged("Diagnoseerlaeuterung");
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
