namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Dpe {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.solralin.de/conn/nfds/DPEService/WSDL/v1.0", ConfigurationName="DPEServicePortType")]
    public interface DPEServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/nfds/WSDL/DPEService/v1.0#ReadDPE", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Dpe.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/nfds/WSDL/DPEService/v1.0#ReadDPE", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ReadDPEResponse1 ReadDPE(ReadDPERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/nfds/WSDL/DPEService/v1.0#ReadDPE", ReplyAction="*")]
        System.Threading.Tasks.Task<ReadDPEResponse1> ReadDPEAsync(ReadDPERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/nfds/WSDL/DPEService/v1.0#WriteDPE", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Dpe.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/nfds/WSDL/DPEService/v1.0#WriteDPE", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        WriteDPEResponse WriteDPE(WriteDPERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/nfds/WSDL/DPEService/v1.0#WriteDPE", ReplyAction="*")]
        System.Threading.Tasks.Task<WriteDPEResponse> WriteDPEAsync(WriteDPERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/nfds/WSDL/DPEService/v1.0#EraseDPE", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Dpe.ws.solralin.de.tel.error.v2._0.Error), Action="http://ws.solralin.de/conn/nfds/WSDL/DPEService/v1.0#EraseDPE", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        EraseDPEResponse EraseDPE(EraseDPERequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/nfds/WSDL/DPEService/v1.0#EraseDPE", ReplyAction="*")]
        System.Threading.Tasks.Task<EraseDPEResponse> EraseDPEAsync(EraseDPERequest request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/nfds/DPEService/v1.0")]
    public enum ResultCategoryEnum {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        WARNING,
    }
}
