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
    public class Sachkosten : object, INotifyPropertyChanged {
        
        private string betragField;
        
        private string[] bezeichnungenField;
        
        [XmlElement(Order=0)]
        public string Betrag {
            get {
                return this.betragField;
            }
            set {
                this.betragField = value;
                this.RaisePropertyChanged("Betrag");
            }
        }
        
        [XmlArray(Order=1)]
        [XmlArrayItem(IsNullable=false)]
        public string[] Bezeichnungen {
            get {
                return this.bezeichnungenField;
            }
            set {
                this.bezeichnungenField = value;
                this.RaisePropertyChanged("Bezeichnungen");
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
