using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS
{
    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class baseResponse : object, INotifyPropertyChanged {

        private status sTATUSField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public status STATUS {
            get {
                return this.sTATUSField;
            }
            set {
                this.sTATUSField = value;
                RaisePropertyChanged("STATUS");
            }
        }

        private int cOUNTField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int COUNT {
            get {
                return this.cOUNTField;
            }
            set {
                this.cOUNTField = value;
                RaisePropertyChanged("COUNT");
            }
        }

        private bool cOUNTFieldSpecified;

        [XmlIgnoreAttribute()]
        public bool COUNTSpecified {
            get {
                return this.cOUNTFieldSpecified;
            }
            set {
                this.cOUNTFieldSpecified = value;
                RaisePropertyChanged("COUNTSpecified");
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

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class baseRequest : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class status : object, INotifyPropertyChanged {

        private int codeField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
                RaisePropertyChanged("code");
            }
        }

        private string messageField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
                RaisePropertyChanged("message");
            }
        }

        private string levelField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
                RaisePropertyChanged("level");
            }
        }

        private string referenceField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
                RaisePropertyChanged("reference");
            }
        }

        private string textField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                RaisePropertyChanged("text");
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

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class nestedObject : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class pPackageBase : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class handBrief : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class diga : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://galravio.de/mpipro")]
    public partial class drugSubstitutionProposal : object, INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
