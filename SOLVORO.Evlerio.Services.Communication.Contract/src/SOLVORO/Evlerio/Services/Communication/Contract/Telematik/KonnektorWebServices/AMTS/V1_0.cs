namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.AMTS {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.solralin.de/conn/amts/AMTSService/v1.0", ConfigurationName="AMTSServicePortType")]
    public interface AMTSServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#ReadMP", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.AMTS.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#ReadMP", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ReadMPResponse1 ReadMP(ReadMPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#ReadMP", ReplyAction="*")]
        System.Threading.Tasks.Task<ReadMPResponse1> ReadMPAsync(ReadMPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#WriteMP", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.AMTS.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#WriteMP", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        WriteMPResponse1 WriteMP(WriteMPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#WriteMP", ReplyAction="*")]
        System.Threading.Tasks.Task<WriteMPResponse1> WriteMPAsync(WriteMPRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#ReadConsent", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.AMTS.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#ReadConsent", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ReadConsentResponse1 ReadConsent(ReadConsentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#ReadConsent", ReplyAction="*")]
        System.Threading.Tasks.Task<ReadConsentResponse1> ReadConsentAsync(ReadConsentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#WriteConsent", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.AMTS.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#WriteConsent", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        WriteConsentResponse1 WriteConsent(WriteConsentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#WriteConsent", ReplyAction="*")]
        System.Threading.Tasks.Task<WriteConsentResponse1> WriteConsentAsync(WriteConsentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#DeleteConsent", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.AMTS.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#DeleteConsent", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DeleteConsentResponse1 DeleteConsent(DeleteConsentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/amtss/AMTSService/WSDL/v1.0#DeleteConsent", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteConsentResponse1> DeleteConsentAsync(DeleteConsentRequest request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public enum Result {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        Warning,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/amts/AMTSService/v1.0")]
    public enum ReadMPUsingPIN {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AMTS-PIN")]
        AMTSPIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Vertreter-PIN")]
        VertreterPIN,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/amts/AMTSService/v1.0")]
    public enum WriteMPUsingPIN {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AMTS-PIN")]
        AMTSPIN,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Vertreter-PIN")]
        VertreterPIN,
    }
}
