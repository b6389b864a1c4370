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
    public class Leistung : object, INotifyPropertyChanged {
        
        private System.Nullable<System.DateTime> leistungsdatumField;
        
        private string leistungszifferField;
        
        private string zusatzinformationField;
        
        private string leistungsIdField;
        
        private Stellvertreter stellvertreterField;
        
        private ArztIdentifikation inVertretungFuerField;
        
        private ArztIdentifikation ueberweisenderArztField;
        
        private Anforderungszeitpunkt anforderungszeitpunktField;
        
        private string abrechnungsbegruendungField;
        
        private Sachkosten[] sachkostenField;
        
        [XmlElement(DataType="date", IsNullable=true, Order=0)]
        public System.Nullable<System.DateTime> Leistungsdatum {
            get {
                return this.leistungsdatumField;
            }
            set {
                this.leistungsdatumField = value;
                this.RaisePropertyChanged("Leistungsdatum");
            }
        }
        
        [XmlElement(Order=1)]
        public string Leistungsziffer {
            get {
                return this.leistungszifferField;
            }
            set {
                this.leistungszifferField = value;
                this.RaisePropertyChanged("Leistungsziffer");
            }
        }
        
        [XmlElement(Order=2)]
        public string Zusatzinformation {
            get {
                return this.zusatzinformationField;
            }
            set {
                this.zusatzinformationField = value;
                this.RaisePropertyChanged("Zusatzinformation");
            }
        }
        
        [XmlElement(Order=3)]
        public string LeistungsId {
            get {
                return this.leistungsIdField;
            }
            set {
                this.leistungsIdField = value;
                this.RaisePropertyChanged("LeistungsId");
            }
        }
        
        [XmlElement(Order=4)]
        public Stellvertreter Stellvertreter {
            get {
                return this.stellvertreterField;
            }
            set {
                this.stellvertreterField = value;
                this.RaisePropertyChanged("Stellvertreter");
            }
        }
        
        [XmlElement(Order=5)]
        public ArztIdentifikation InVertretungFuer {
            get {
                return this.inVertretungFuerField;
            }
            set {
                this.inVertretungFuerField = value;
                this.RaisePropertyChanged("InVertretungFuer");
            }
        }
        
        [XmlElement(Order=6)]
        public ArztIdentifikation UeberweisenderArzt {
            get {
                return this.ueberweisenderArztField;
            }
            set {
                this.ueberweisenderArztField = value;
                this.RaisePropertyChanged("UeberweisenderArzt");
            }
        }
        
        [XmlElement(Order=7)]
        public Anforderungszeitpunkt Anforderungszeitpunkt {
            get {
                return this.anforderungszeitpunktField;
            }
            set {
                this.anforderungszeitpunktField = value;
                this.RaisePropertyChanged("Anforderungszeitpunkt");
            }
        }
        
        [XmlElement(Order=8)]
        public string Abrechnungsbegruendung {
            get {
                return this.abrechnungsbegruendungField;
            }
            set {
                this.abrechnungsbegruendungField = value;
                this.RaisePropertyChanged("Abrechnungsbegruendung");
            }
        }
        
        [XmlArray(Order=9)]
        [XmlArrayItem(IsNullable=false)]
        public Sachkosten[] Sachkosten {
            get {
                return this.sachkostenField;
            }
            set {
                this.sachkostenField = value;
                this.RaisePropertyChanged("Sachkosten");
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
