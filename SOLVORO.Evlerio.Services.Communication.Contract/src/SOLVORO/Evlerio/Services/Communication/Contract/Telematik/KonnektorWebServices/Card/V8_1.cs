namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.solralin.de/conn/CardService/WSDL/v8.1", ConfigurationName="CardServicePortType")]
    public interface CardServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardService/v8.1#VerifyPin", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/CardService/v8.1#VerifyPin", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        VerifyPinResponse VerifyPin(VerifyPinRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardService/v8.1#VerifyPin", ReplyAction="*")]
        System.Threading.Tasks.Task<VerifyPinResponse> VerifyPinAsync(VerifyPinRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardService/v8.1#ChangePin", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/CardService/v8.1#ChangePin", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ChangePinResponse ChangePin(ChangePinRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardService/v8.1#ChangePin", ReplyAction="*")]
        System.Threading.Tasks.Task<ChangePinResponse> ChangePinAsync(ChangePinRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardService/v8.1#UnblockPin", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/CardService/v8.1#UnblockPin", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UnblockPinResponse UnblockPin(UnblockPinRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardService/v8.1#UnblockPin", ReplyAction="*")]
        System.Threading.Tasks.Task<UnblockPinResponse> UnblockPinAsync(UnblockPinRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardService/v8.1#GetPinStatus", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/CardService/v8.1#GetPinStatus", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetPinStatusResponse1 GetPinStatus(GetPinStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardService/v8.1#GetPinStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPinStatusResponse1> GetPinStatusAsync(GetPinStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardService/v8.1#EnablePin", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/CardService/v8.1#EnablePin", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        EnablePinResponse EnablePin(EnablePinRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardService/v8.1#EnablePin", ReplyAction="*")]
        System.Threading.Tasks.Task<EnablePinResponse> EnablePinAsync(EnablePinRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardService/v8.1#DisablePin", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/CardService/v8.1#DisablePin", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DisablePinResponse DisablePin(DisablePinRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/CardService/v8.1#DisablePin", ReplyAction="*")]
        System.Threading.Tasks.Task<DisablePinResponse> DisablePinAsync(DisablePinRequest request);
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
    public enum PinResultEnum {
        
        /// <remarks/>
        ERROR,
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        REJECTED,
        
        /// <remarks/>
        WASBLOCKED,
        
        /// <remarks/>
        NOWBLOCKED,
        
        /// <remarks/>
        TRANSPORT_PIN,
        
        /// <remarks/>
        VERIFIED,
        
        /// <remarks/>
        FAILURE,
        
        /// <remarks/>
        BLOCKED,
        
        /// <remarks/>
        FAILURE_BLOCKED,
        
        /// <remarks/>
        ERROR_IN_NEWPIN,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/CardService/v8.1")]
    public enum PinStatusEnum {
        
        /// <remarks/>
        VERIFIED,
        
        /// <remarks/>
        TRANSPORT_PIN,
        
        /// <remarks/>
        EMPTY_PIN,
        
        /// <remarks/>
        BLOCKED,
        
        /// <remarks/>
        VERIFIABLE,

        // The PIN can be verified later (049's card management page offers verifying and changing).
        VERIFIABLE_LATER,
    }
}
