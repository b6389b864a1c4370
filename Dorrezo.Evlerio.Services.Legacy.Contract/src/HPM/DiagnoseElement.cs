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
    public class DiagnoseElement : object, INotifyPropertyChanged {
        
        private DiagnoseCodeSystemName codeSystemNameField;
        
        private string diagnoseCodeField;
        
        private DiagnoseSicherheit sicherheitField;
        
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
        
        [XmlElement(Order=1)]
        public string DiagnoseCode {
            get {
                return this.diagnoseCodeField;
            }
            set {
                this.diagnoseCodeField = value;
                this.RaisePropertyChanged("DiagnoseCode");
            }
        }
        
        [XmlElement(Order=2)]
        public DiagnoseSicherheit Sicherheit {
            get {
                return this.sicherheitField;
            }
            set {
                this.sicherheitField = value;
                this.RaisePropertyChanged("Sicherheit");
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
