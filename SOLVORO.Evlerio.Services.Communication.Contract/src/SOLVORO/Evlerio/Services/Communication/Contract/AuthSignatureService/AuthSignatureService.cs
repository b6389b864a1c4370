namespace SOLVORO.Evlerio.Services.Communication.Contract.AuthSignatureService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExternalAuthenticateRequest", Namespace="http://ws.solralin.de/conn/SignatureService/v7.4")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExternalAuthenticate", WrapperNamespace="http://ws.solralin.de/conn/SignatureService/v7.4", IsWrapped=true)]
    public partial class ExternalAuthenticateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.4", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ExternalAuthenticate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SOLVORO.Evlerio.Services.Communication.Contract.AuthSignatureService.ExternalAuthenticate ExternalAuthenticate;
        
        public ExternalAuthenticateRequest() {
        }
        
        public ExternalAuthenticateRequest(SOLVORO.Evlerio.Services.Communication.Contract.AuthSignatureService.ExternalAuthenticate ExternalAuthenticate) {
            this.ExternalAuthenticate = ExternalAuthenticate;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExternalAuthenticateResponse", Namespace="http://ws.solralin.de/conn/SignatureService/v7.4")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExternalAuthenticateResponse", WrapperNamespace="http://ws.solralin.de/conn/SignatureService/v7.4", IsWrapped=true)]
    public partial class ExternalAuthenticateResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/v7.4", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ExternalAuthenticateResponse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SOLVORO.Evlerio.Services.Communication.Contract.AuthSignatureService.ExternalAuthenticateResponse ExternalAuthenticateResponse;
        
        public ExternalAuthenticateResponse1() {
        }
        
        public ExternalAuthenticateResponse1(SOLVORO.Evlerio.Services.Communication.Contract.AuthSignatureService.ExternalAuthenticateResponse ExternalAuthenticateResponse) {
            this.ExternalAuthenticateResponse = ExternalAuthenticateResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        [System.Xml.Serialization.XmlEnumAttribute("##any:")]
        Item,
        
        X509CRL,
        
        X509Certificate,
        
        X509IssuerSerial,
        
        X509SKI,
        
        X509SubjectName,
    }
}
