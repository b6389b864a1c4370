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
    public class Versicherungsnachweis : object, INotifyPropertyChanged {
        
        private string krankenkassenIkField;
        
        private string versichertenNummerField;
        
        private string versichertenArtField;
        
        private string besonderePersonengruppeField;
        
        private string dmpKennzeichnungField;
        
        [XmlElement(Order=0)]
        public string KrankenkassenIk {
            get {
                return this.krankenkassenIkField;
            }
            set {
                this.krankenkassenIkField = value;
                this.RaisePropertyChanged("KrankenkassenIk");
            }
        }
        
        [XmlElement(Order=1)]
        public string VersichertenNummer {
            get {
                return this.versichertenNummerField;
            }
            set {
                this.versichertenNummerField = value;
                this.RaisePropertyChanged("VersichertenNummer");
            }
        }
        
        [XmlElement(Order=2)]
        public string VersichertenArt {
            get {
                return this.versichertenArtField;
            }
            set {
                this.versichertenArtField = value;
                this.RaisePropertyChanged("VersichertenArt");
            }
        }
        
        [XmlElement(Order=3)]
        public string BesonderePersonengruppe {
            get {
                return this.besonderePersonengruppeField;
            }
            set {
                this.besonderePersonengruppeField = value;
                this.RaisePropertyChanged("BesonderePersonengruppe");
            }
        }
        
        [XmlElement(Order=4)]
        public string DmpKennzeichnung {
            get {
                return this.dmpKennzeichnungField;
            }
            set {
                this.dmpKennzeichnungField = value;
                this.RaisePropertyChanged("DmpKennzeichnung");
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
