namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public enum ConnectorVPNTIStatusConnectionStatus {
        
        /// <remarks/>
        Online,
        
        /// <remarks/>
        Offline,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public enum ConnectorVPNSISStatusConnectionStatus {
        
        /// <remarks/>
        Online,
        
        /// <remarks/>
        Offline,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public enum ErrorStateType {
        
        /// <remarks/>
        Operation,
        
        /// <remarks/>
        Security,
        
        /// <remarks/>
        Infrastructure,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0")]
    public enum ErrorStateSeverity {
        
        /// <remarks/>
        Fatal,
        
        /// <remarks/>
        Error,
        
        /// <remarks/>
        Warning,
        
        /// <remarks/>
        Info,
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HBA-VK")]
        HBAVK,
    }
}
