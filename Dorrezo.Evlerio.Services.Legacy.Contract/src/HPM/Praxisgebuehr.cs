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
    public class Praxisgebuehr : object, INotifyPropertyChanged {
        
        private string praxisgebuehrIdField;
        
        private System.DateTime datumField;
        
        private string zifferField;
        
        private Stellvertreter stellvertreterField;
        
        [XmlElement(Order=0)]
        public string PraxisgebuehrId {
            get {
                return this.praxisgebuehrIdField;
            }
            set {
                this.praxisgebuehrIdField = value;
                this.RaisePropertyChanged("PraxisgebuehrId");
            }
        }
        
        [XmlElement(DataType="date", Order=1)]
        public System.DateTime Datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
                this.RaisePropertyChanged("Datum");
            }
        }
        
        [XmlElement(Order=2)]
        public string Ziffer {
            get {
                return this.zifferField;
            }
            set {
                this.zifferField = value;
                this.RaisePropertyChanged("Ziffer");
            }
        }
        
        [XmlElement(Order=3)]
        public Stellvertreter Stellvertreter {
            get {
                return this.stellvertreterField;
            }
            set {
                this.stellvertreterField = value;
                this.RaisePropertyChanged("Stellvertreter");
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
