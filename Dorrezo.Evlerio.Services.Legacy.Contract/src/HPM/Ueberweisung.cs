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
    public class Ueberweisung : object, INotifyPropertyChanged {
        
        private string ueberweisungIdField;
        
        private UeberweisungAuftragsart auftragsArtField;
        
        private System.DateTime datumField;
        
        private int jahrField;

        private int quartalField;

        private string ueberweisungAnField;
        
        private Ueberweisungsart ueberweisungsartField;
        
        private Stellvertreter stellvertreterField;
        
        [XmlElement(Order=0)]
        public string UeberweisungId {
            get {
                return this.ueberweisungIdField;
            }
            set {
                this.ueberweisungIdField = value;
                this.RaisePropertyChanged("UeberweisungId");
            }
        }
        
        [XmlElement(Order=1)]
        public UeberweisungAuftragsart AuftragsArt {
            get {
                return this.auftragsArtField;
            }
            set {
                this.auftragsArtField = value;
                this.RaisePropertyChanged("AuftragsArt");
            }
        }
        
        [XmlElement(DataType="date", Order=2)]
        public System.DateTime Datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
                this.RaisePropertyChanged("Datum");
            }
        }
        
        [XmlElement(Order=3)]
        public int Jahr {
            get {
                return this.jahrField;
            }
            set {
                this.jahrField = value;
                this.RaisePropertyChanged("Jahr");
            }
        }
        
        [XmlElement(Order=4)]
        public int Quartal {
            get {
                return this.quartalField;
            }
            set {
                this.quartalField = value;
                this.RaisePropertyChanged("Quartal");
            }
        }
        
        [XmlElement(Order=5)]
        public string UeberweisungAn {
            get {
                return this.ueberweisungAnField;
            }
            set {
                this.ueberweisungAnField = value;
                this.RaisePropertyChanged("UeberweisungAn");
            }
        }
        
        [XmlElement(Order=6)]
        public Ueberweisungsart Ueberweisungsart {
            get {
                return this.ueberweisungsartField;
            }
            set {
                this.ueberweisungsartField = value;
                this.RaisePropertyChanged("Ueberweisungsart");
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
