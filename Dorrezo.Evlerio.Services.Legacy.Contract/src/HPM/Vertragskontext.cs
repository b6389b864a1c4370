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
    public class Vertragskontext : object, INotifyPropertyChanged {
        
        private string vertragsIdentifikatorField;
        
        private string honoraranlageIdentifikatorField;
        
        private int abrechnungsJahrField;
        
        private int abrechnungsQuartalField;
        
        [XmlElement(Order=0)]
        public string VertragsIdentifikator {
            get {
                return this.vertragsIdentifikatorField;
            }
            set {
                this.vertragsIdentifikatorField = value;
                this.RaisePropertyChanged("VertragsIdentifikator");
            }
        }
        
        [XmlElement(Order=1)]
        public string HonoraranlageIdentifikator {
            get {
                return this.honoraranlageIdentifikatorField;
            }
            set {
                this.honoraranlageIdentifikatorField = value;
                this.RaisePropertyChanged("HonoraranlageIdentifikator");
            }
        }
        
        [XmlElement(Order=2)]
        public int AbrechnungsJahr {
            get {
                return this.abrechnungsJahrField;
            }
            set {
                this.abrechnungsJahrField = value;
                this.RaisePropertyChanged("AbrechnungsJahr");
            }
        }
        
        [XmlElement(Order=3)]
        public int AbrechnungsQuartal {
            get {
                return this.abrechnungsQuartalField;
            }
            set {
                this.abrechnungsQuartalField = value;
                this.RaisePropertyChanged("AbrechnungsQuartal");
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
