#pragma warning disable 1591

namespace SOLVORO.Evlerio.Services.Communication.Contract.CertificateService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/tel/error/v2.0")]
    public class Error : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string messageIDField;
        
        private System.DateTime timestampField;
        
        private ErrorTrace[] traceField;

        public Error() {
            this.messageIDField = "";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string MessageID {
            get {
                return this.messageIDField;
            }
            set {
                this.messageIDField = value;
                this.RaisePropertyChanged("MessageID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
                this.RaisePropertyChanged("Timestamp");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Trace", Order=2)]
        public ErrorTrace[] Trace {
            get {
                return this.traceField;
            }
            set {
                this.traceField = value;
                this.RaisePropertyChanged("Trace");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/tel/error/v2.0")]
    public class ErrorTrace : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string eventIDField;
        
        private string instanceField;
        
        private string logReferenceField;
        
        private string compTypeField;
        
        private string codeField;
        
        private string severityField;
        
        private string errorTypeField;
        
        private string errorTextField;
        
        private ErrorTraceDetail detailField;

        public ErrorTrace() {
            this.eventIDField = "";
            this.instanceField = "";
            this.logReferenceField = "";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EventID {
            get {
                return this.eventIDField;
            }
            set {
                this.eventIDField = value;
                this.RaisePropertyChanged("EventID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Instance {
            get {
                return this.instanceField;
            }
            set {
                this.instanceField = value;
                this.RaisePropertyChanged("Instance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LogReference {
            get {
                return this.logReferenceField;
            }
            set {
                this.logReferenceField = value;
                this.RaisePropertyChanged("LogReference");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CompType {
            get {
                return this.compTypeField;
            }
            set {
                this.compTypeField = value;
                this.RaisePropertyChanged("CompType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
                this.RaisePropertyChanged("Code");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
                this.RaisePropertyChanged("Severity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ErrorType {
            get {
                return this.errorTypeField;
            }
            set {
                this.errorTypeField = value;
                this.RaisePropertyChanged("ErrorType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ErrorText {
            get {
                return this.errorTextField;
            }
            set {
                this.errorTextField = value;
                this.RaisePropertyChanged("ErrorText");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public ErrorTraceDetail Detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
                this.RaisePropertyChanged("Detail");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/tel/error/v2.0")]
    public class ErrorTraceDetail : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string encodingField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Encoding {
            get {
                return this.encodingField;
            }
            set {
                this.encodingField = value;
                this.RaisePropertyChanged("Encoding");
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/CertificateService/v6.0")]
    public class CertificateExpirationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ctIDField;
        
        private string cardHandleField;
        
        private string iCCSNField;
        
        private string subject_commonNameField;
        
        private string serialNumberField;
        
        private System.DateTime validityField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CtID {
            get {
                return this.ctIDField;
            }
            set {
                this.ctIDField = value;
                this.RaisePropertyChanged("CtID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=1)]
        public string CardHandle {
            get {
                return this.cardHandleField;
            }
            set {
                this.cardHandleField = value;
                this.RaisePropertyChanged("CardHandle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ICCSN {
            get {
                return this.iCCSNField;
            }
            set {
                this.iCCSNField = value;
                this.RaisePropertyChanged("ICCSN");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string subject_commonName {
            get {
                return this.subject_commonNameField;
            }
            set {
                this.subject_commonNameField = value;
                this.RaisePropertyChanged("subject_commonName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
                this.RaisePropertyChanged("serialNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=5)]
        public System.DateTime validity {
            get {
                return this.validityField;
            }
            set {
                this.validityField = value;
                this.RaisePropertyChanged("validity");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0")]
    public class ContextType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string mandantIdField;
        
        private string clientSystemIdField;
        
        private string workplaceIdField;
        
        private string userIdField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public string MandantId {
            get {
                return this.mandantIdField;
            }
            set {
                this.mandantIdField = value;
                this.RaisePropertyChanged("MandantId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=1)]
        public string ClientSystemId {
            get {
                return this.clientSystemIdField;
            }
            set {
                this.clientSystemIdField = value;
                this.RaisePropertyChanged("ClientSystemId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=2)]
        public string WorkplaceId {
            get {
                return this.workplaceIdField;
            }
            set {
                this.workplaceIdField = value;
                this.RaisePropertyChanged("WorkplaceId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=3)]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
                this.RaisePropertyChanged("UserId");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CertificateService/v6.0")]
    public class CheckCertificateExpiration : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string cardHandleField;
        
        private ContextType contextField;
        
        private CryptType cryptField;
        
        private bool cryptFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public string CardHandle {
            get {
                return this.cardHandleField;
            }
            set {
                this.cardHandleField = value;
                this.RaisePropertyChanged("CardHandle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorContext/v2.0", Order=1)]
        public ContextType Context {
            get {
                return this.contextField;
            }
            set {
                this.contextField = value;
                this.RaisePropertyChanged("Context");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CryptType Crypt {
            get {
                return this.cryptField;
            }
            set {
                this.cryptField = value;
                this.RaisePropertyChanged("Crypt");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CryptSpecified {
            get {
                return this.cryptFieldSpecified;
            }
            set {
                this.cryptFieldSpecified = value;
                this.RaisePropertyChanged("CryptSpecified");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/CertificateService/v6.0")]
    public class CheckCertificateExpirationResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Status statusField;
        
        private CertificateExpirationType[] certificateExpirationField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public Status Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CertificateExpiration", Order=1)]
        public CertificateExpirationType[] CertificateExpiration {
            get {
                return this.certificateExpirationField;
            }
            set {
                this.certificateExpirationField = value;
                this.RaisePropertyChanged("CertificateExpiration");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
