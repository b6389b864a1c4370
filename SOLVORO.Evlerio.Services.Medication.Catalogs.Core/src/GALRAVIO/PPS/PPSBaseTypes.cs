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

        private int idField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }

        private string uuidField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
                this.RaisePropertyChanged("uuid");
            }
        }

        private string nameField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }

        private string productidField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string productid {
            get {
                return this.productidField;
            }
            set {
                this.productidField = value;
                this.RaisePropertyChanged("productid");
            }
        }

        private string document_dateField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string document_date {
            get {
                return this.document_dateField;
            }
            set {
                this.document_dateField = value;
                this.RaisePropertyChanged("document_date");
            }
        }

        private string source_nameField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=5)]
        public string source_name {
            get {
                return this.source_nameField;
            }
            set {
                this.source_nameField = value;
                this.RaisePropertyChanged("source_name");
            }
        }

        private string target_groupField;

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=6)]
        public string target_group {
            get {
                return this.target_groupField;
            }
            set {
                this.target_groupField = value;
                this.RaisePropertyChanged("target_group");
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
