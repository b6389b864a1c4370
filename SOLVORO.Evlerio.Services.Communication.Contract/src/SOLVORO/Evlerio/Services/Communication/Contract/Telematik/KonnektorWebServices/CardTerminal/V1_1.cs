namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.CardTerminal {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.solralin.de/conn/CardTerminalService/WSDL/v1.1", ConfigurationName="CardTerminalServicePortType")]
    public interface CardTerminalServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardTerminalService/v1.1#RequestCard", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.CardTerminal.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/CardTerminalService/v1.1#RequestCard", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RequestCardResponse1 RequestCard(RequestCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardTerminalService/v1.1#RequestCard", ReplyAction="*")]
        System.Threading.Tasks.Task<RequestCardResponse1> RequestCardAsync(RequestCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardTerminalService/v1.1#EjectCard", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.CardTerminal.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/CardTerminalService/v1.1#EjectCard", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        EjectCardResponse1 EjectCard(EjectCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardTerminalService/v1.1#EjectCard", ReplyAction="*")]
        System.Threading.Tasks.Task<EjectCardResponse1> EjectCardAsync(EjectCardRequest request);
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/CardServiceCommon/v2.0")]
    public enum CardTypeType {
        
        /// <remarks/>
        EGK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HBA-qSig")]
        HBAqSig,
        
        /// <remarks/>
        HBA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SMC-B")]
        SMCB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HSM-B")]
        HSMB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SMC-KT")]
        SMCKT,
        
        /// <remarks/>
        KVK,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ZOD_2.0")]
        ZOD_20,
        
        /// <remarks/>
        UNKNOWN,
        
        /// <remarks/>
        HBAx,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SM-B")]
        SMB,
    }
}
