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
    public class Operation : object, INotifyPropertyChanged {
        
        private string operationIdField;
        
        private Stellvertreter stellvertreterField;
        
        private ArztIdentifikation inVertretungFuerField;
        
        private System.DateTime operationsDatumField;
        
        private string operationsSchluesselField;
        
        private DiagnoseSeitenlokalisation seitenlokalisationField;
        
        [XmlElement(Order=0)]
        public string OperationId {
            get {
                return this.operationIdField;
            }
            set {
                this.operationIdField = value;
                this.RaisePropertyChanged("OperationId");
            }
        }
        
        [XmlElement(Order=1)]
        public Stellvertreter Stellvertreter {
            get {
                return this.stellvertreterField;
            }
            set {
                this.stellvertreterField = value;
                this.RaisePropertyChanged("Stellvertreter");
            }
        }
        
        [XmlElement(Order=2)]
        public ArztIdentifikation InVertretungFuer {
            get {
                return this.inVertretungFuerField;
            }
            set {
                this.inVertretungFuerField = value;
                this.RaisePropertyChanged("InVertretungFuer");
            }
        }
        
        [XmlElement(DataType="date", Order=3)]
        public System.DateTime OperationsDatum {
            get {
                return this.operationsDatumField;
            }
            set {
                this.operationsDatumField = value;
                this.RaisePropertyChanged("OperationsDatum");
            }
        }
        
        [XmlElement(Order=4)]
        public string OperationsSchluessel {
            get {
                return this.operationsSchluesselField;
            }
            set {
                this.operationsSchluesselField = value;
                this.RaisePropertyChanged("OperationsSchluessel");
            }
        }
        
        [XmlElement(Order=5)]
        public DiagnoseSeitenlokalisation Seitenlokalisation {
            get {
                return this.seitenlokalisationField;
            }
            set {
                this.seitenlokalisationField = value;
                this.RaisePropertyChanged("Seitenlokalisation");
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
