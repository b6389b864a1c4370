namespace SOLVORO.Evlerio.Services.Communication.Contract.SignatureService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.solralin.de/conn/SignatureService/WSDL/v7.5", ConfigurationName="SignatureService.SignatureServicePortType")]
    public interface SignatureServicePortType {
        
        // CODEGEN: Generating message contract since the operation VerifyDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/SignatureService/v7.5#VerifyDocument", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Error), Action="http://ws.solralin.de/conn/SignatureService/v7.5#VerifyDocument", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SPUserNoticeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QualifyingPropertiesReferenceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QualifyingPropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericTimeStampType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttributeDesignatorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DHKeyValueType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AgreementMethodType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SignaturePropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ManifestType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerifiedUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerifyUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EvidenceRecordValidityType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DetailedSignatureReportType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EncryptedType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdditionalServiceInformationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TrustStatusListType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SigningTimeInfoType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UpdateSignatureInstructionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DocumentBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        VerifyDocumentResponse1 VerifyDocument(VerifyDocumentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/SignatureService/v7.5#VerifyDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<VerifyDocumentResponse1> VerifyDocumentAsync(VerifyDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation SignDocument is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/SignatureService/v7.5#SignDocument", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Error), Action="http://ws.solralin.de/conn/SignatureService/v7.5#SignDocument", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SPUserNoticeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QualifyingPropertiesReferenceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QualifyingPropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericTimeStampType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttributeDesignatorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DHKeyValueType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AgreementMethodType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SignaturePropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ManifestType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerifiedUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerifyUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EvidenceRecordValidityType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DetailedSignatureReportType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EncryptedType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdditionalServiceInformationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TrustStatusListType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SigningTimeInfoType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UpdateSignatureInstructionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DocumentBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        SignDocumentResponse SignDocument(SignDocumentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/SignatureService/v7.5#SignDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<SignDocumentResponse> SignDocumentAsync(SignDocumentRequest request);
        
        // CODEGEN: Generating message contract since the operation GetJobNumber is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/SignatureService/v7.5#GetJobNumber", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Error), Action="http://ws.solralin.de/conn/SignatureService/v7.5#GetJobNumber", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SPUserNoticeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QualifyingPropertiesReferenceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QualifyingPropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericTimeStampType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttributeDesignatorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DHKeyValueType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AgreementMethodType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SignaturePropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ManifestType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerifiedUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerifyUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EvidenceRecordValidityType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DetailedSignatureReportType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EncryptedType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdditionalServiceInformationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TrustStatusListType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SigningTimeInfoType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UpdateSignatureInstructionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DocumentBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        GetJobNumberResponse1 GetJobNumber(GetJobNumberRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/SignatureService/v7.5#GetJobNumber", ReplyAction="*")]
        System.Threading.Tasks.Task<GetJobNumberResponse1> GetJobNumberAsync(GetJobNumberRequest request);
        
        // CODEGEN: Generating message contract since the operation StopSignature is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/SignatureService/v7.5#StopSignature", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Error), Action="http://ws.solralin.de/conn/SignatureService/v7.5#StopSignature", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SPUserNoticeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QualifyingPropertiesReferenceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QualifyingPropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericTimeStampType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttributeDesignatorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DHKeyValueType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AgreementMethodType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SignaturePropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ManifestType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerifiedUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerifyUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EvidenceRecordValidityType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DetailedSignatureReportType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EncryptedType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdditionalServiceInformationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TrustStatusListType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SigningTimeInfoType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UpdateSignatureInstructionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DocumentBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        StopSignatureResponse1 StopSignature(StopSignatureRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/SignatureService/v7.5#StopSignature", ReplyAction="*")]
        System.Threading.Tasks.Task<StopSignatureResponse1> StopSignatureAsync(StopSignatureRequest request);
        
        // CODEGEN: Generating message contract since the operation ActivateComfortSignature is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/SignatureService/v7.5#ActivateComfortSignature", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Error), Action="http://ws.solralin.de/conn/SignatureService/v7.5#ActivateComfortSignature", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SPUserNoticeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QualifyingPropertiesReferenceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QualifyingPropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericTimeStampType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttributeDesignatorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DHKeyValueType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AgreementMethodType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SignaturePropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ManifestType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerifiedUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerifyUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EvidenceRecordValidityType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DetailedSignatureReportType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EncryptedType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdditionalServiceInformationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TrustStatusListType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SigningTimeInfoType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UpdateSignatureInstructionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DocumentBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        ActivateComfortSignatureResponse1 ActivateComfortSignature(ActivateComfortSignatureRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/SignatureService/v7.5#ActivateComfortSignature", ReplyAction="*")]
        System.Threading.Tasks.Task<ActivateComfortSignatureResponse1> ActivateComfortSignatureAsync(ActivateComfortSignatureRequest request);
        
        // CODEGEN: Generating message contract since the operation DeactivateComfortSignature is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/SignatureService/v7.5#DeactivateComfortSignature", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Error), Action="http://ws.solralin.de/conn/SignatureService/v7.5#DeactivateComfortSignature", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SPUserNoticeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QualifyingPropertiesReferenceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QualifyingPropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericTimeStampType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttributeDesignatorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DHKeyValueType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AgreementMethodType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SignaturePropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ManifestType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerifiedUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerifyUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EvidenceRecordValidityType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DetailedSignatureReportType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EncryptedType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdditionalServiceInformationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TrustStatusListType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SigningTimeInfoType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UpdateSignatureInstructionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DocumentBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        DeactivateComfortSignatureResponse1 DeactivateComfortSignature(DeactivateComfortSignatureRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/SignatureService/v7.5#DeactivateComfortSignature", ReplyAction="*")]
        System.Threading.Tasks.Task<DeactivateComfortSignatureResponse1> DeactivateComfortSignatureAsync(DeactivateComfortSignatureRequest request);
        
        // CODEGEN: Generating message contract since the operation GetSignatureMode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/SignatureService/v7.5#GetSignatureMode", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(Error), Action="http://ws.solralin.de/conn/SignatureService/v7.5#GetSignatureMode", Name="Error", Namespace="http://ws.solralin.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SPUserNoticeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QualifyingPropertiesReferenceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(QualifyingPropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GenericTimeStampType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttributeDesignatorType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DHKeyValueType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AgreementMethodType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SignaturePropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ManifestType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerifiedUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VerifyUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EvidenceRecordValidityType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DetailedSignatureReportType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EncryptedType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdditionalServiceInformationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TrustStatusListType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SigningTimeInfoType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(UpdateSignatureInstructionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ResponseBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RequestBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DocumentBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        GetSignatureModeResponse1 GetSignatureMode(GetSignatureModeRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://ws.solralin.de/conn/SignatureService/v7.5#GetSignatureMode", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSignatureModeResponse1> GetSignatureModeAsync(GetSignatureModeRequest request);
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public enum TvMode {
        
        NONE,
        
        UNCONFIRMED,
        
        CONFIRMED,
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/02231/v2#")]
    public enum TSLTagType {
        
        [System.Xml.Serialization.XmlEnumAttribute("http://uri.etsi.org/02231/TSLTag")]
        httpurietsiorg02231TSLTag,
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public enum VerificationResultTypeHighLevelResult {
        
        VALID,
        
        INCONCLUSIVE,
        
        INVALID,
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.5")]
    public enum VerificationResultTypeTimestampType {
        
        SIGNATURE_EMBEDDED_TIMESTAMP,
        
        QUALIFIED_TIMESTAMP,
        
        USER_DEFINED_TIMESTAMP,
        
        SYSTEM_TIMESTAMP,
    }
}

namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik {
    public interface ITIConnectorClientService {
        
        Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfigProfile ConnectionConfig { get; set; }

        bool TryToInitializeConfigAndContext(long? CostCenterBaseID, long? CareProviderID, long? userID);

        Dorrezo.Common.DataContainer.ConnectorOperationState GetConnectorOperationState(bool refreshEndpoints);

        Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorCatalogInfo TestConnectorConnection();

        ComfortSignatureStatus GetComfortSignatureStatus(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType cardinfo);

        Dorrezo.Common.DataContainer.CertificateExpiryInfo[] GetCertificateExpiryDates(bool getHumanreadableCardTypes = false);

        System.Collections.Generic.List<Dorrezo.Evlerio.Beo.TelematikInfrastruktur.CardCertificateStatus> VerifyCardCertificates(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType cardInfos);

        Dorrezo.Evlerio.Beo.PatientManagement.KVK ReadHealthCardFromConnector(string CardHandle = null);

        ERP_TaskResponse Create_eRezeptTask(string bearerTokenAsBase64, string nutzerPseudonym);

        ERP_TaskResponse Activate_eRezeptTask(string bearerTokenAsBase64, Dorrezo.Evlerio.Beo.TelematikInfrastruktur.SignedDocumentDTO signedERp, string nutzerPseudonym);

        bool Abort_eRezeptTask(string bearerTokenAsBase64, string TaskId, string TaskAccessCode, string nutzerPseudonym);

        bool? SetKomfortSignaturStatus(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType CardInfo, bool setEnabled, string passwordHash);

        ZALVINIAResponse GetZALVINIAVermittlungsCode(MessageSpecificRequestParameters msrp);

        System.Collections.Generic.List<Dorrezo.Evlerio.Beo.TelematikInfrastruktur.TIAssignment> GetAssignmentsByFilter(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.TIAssignmentFilters filters);

        long SaveTIAssignment(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.TIAssignment saveTIA);

        void DeleteTIAssignment(long TIAssignmentId);
    }

    public interface ITIConnectorService {

        bool SetConnectorConfiguration(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfiguration connConfiguration);

        Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfiguration GetConnectorConfiguration();

        bool SetConnectorContext(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext connContext);

        Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext GetConnectorContext();

        bool SetCurrentUserId(long userId);

        long GetCurrentUserId();

        bool KonnektorIsInRU(bool IsRU);
        
        bool KonnektorIsEmulation(bool IsEmulation);

        System.Collections.Generic.List<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardTerminalInfoType> GetConnectedCardTerminals();

        System.Collections.Generic.List<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType> GetCardInfosForTerminal(string TerminalID, SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardTypeType? Kartentyp);

        System.Collections.Generic.List<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType> GetLECardInfosForTerminal(string TerminalID);

        System.Collections.Generic.List<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType> GetAllReachableLECardInfos(bool includeSMCKT = false);

        Dorrezo.Common.DataContainer.ConnectorOperationState GetConnectorOperationState(bool refreshEndpoints);

        Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorCatalogInfo TestConnectorConnection();

        Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorMetadata GetConnectorMetadata(bool UpdateConfig);

        Dorrezo.Common.DataContainer.CertificateExpiryInfo[] GetCertificateExpiryDates(bool getHumanreadableCardTypes = false);

        Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorCatalogInfo RefreshEndpoints(bool SaveUpdatedEndpoints, out bool EndpointsWereUpdated);

        byte[] ReadKVKFromConnector(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType CardInfo);

        eGKRawData ReadEGKFromConnector(bool forcePerformOnlineUpdate, bool forceReadOnlinereceipt, SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType CardInfo, SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType Smcb, Dorrezo.Evlerio.Beo.TelematikInfrastruktur.VSDUpdateStrategy defaultUpdateStrategy, bool? ReadOnlineReceiptIfPossible);

        SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinStatusEnum? GetPinStatus(string CardHandle, Pintype Pintyp);

        SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinResultEnum? VerifyPin(string CardHandle, Pintype Pintyp, out string TriesLeft);

        SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinResultEnum? ChangePin(string CardHandle, Pintype Pintyp, out string TriesLeft);

        SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinResultEnum? UnblockPin(string CardHandle, Pintype Pintyp, bool SetNewPIN, out string TriesLeft);

        string GetJobnumber();

        System.Collections.Generic.List<Dorrezo.Evlerio.Beo.TelematikInfrastruktur.DocumentToBeSigned> SignDocumentsQES(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.SignRequestDTO p4mSignRequest);

        System.Collections.Generic.List<Dorrezo.Evlerio.Beo.TelematikInfrastruktur.DocumentToBeSigned> SignDocuments_NonQES(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.SignRequestDTO p4mSignRequest);

        bool? IsKomfortSignaturStatusEnabled(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType cardinfo);

        ComfortSignatureStatus GetComfortSignatureStatus(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType cardinfo);

        ComfortSignatureStatus GetComfortSignatureStatusByHandle(string cardHandle);

        bool? SetKomfortSignaturStatus(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType CardInfo, bool setEnabled, string passwordHash);

        Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ComfortSignatureConfiguration[] GetComfortSignatureConfigurationsForHBA(string iccsn, string cardHandle);

        System.Collections.Generic.List<Dorrezo.Evlerio.Beo.TelematikInfrastruktur.CardCertificateStatus> VerifyCardCertificates(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType cardInfos);

        string GetIDPToken(IdpApplication idpType, string baseUri = null);

        ERP_TaskResponse Create_eRezeptTask(string bearerTokenAsBase64, string nutzerPseudonym);

        ERP_TaskResponse Activate_eRezeptTask(string bearerTokenAsBase64, Dorrezo.Evlerio.Beo.TelematikInfrastruktur.SignedDocumentDTO signedERp, string nutzerPseudonym);

        bool Abort_eRezeptTask(string bearerTokenAsBase64, string TaskId, string TaskAccessCode, string nutzerPseudonym);

        bool OpenVAU_UserSessionEPA();

        EPALocationAndConsentFlags Locate_ePA(string InsurantID, AktenSystem AktenSystemHint);

        ZALVINIAResponse GetZALVINIAVermittlungsCode(MessageSpecificRequestParameters msrp);

        System.Collections.Generic.List<Dorrezo.Evlerio.Beo.TelematikInfrastruktur.TIAssignment> GetAssignmentsByFilter(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.TIAssignmentFilters filters);

        long SaveTIAssignment(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.TIAssignment saveTIA);

        void DeleteTIAssignment(long TIAssignmentId);
    }

    public enum IdpApplication {

        eRezept = 0,

        ePA = 1,

        ZALVINIAVermittlungsCode = 2,

        ZALVINIAAbrechnungsInformation = 3,
    }

    public enum Pintype {

        Pin_SMC_HSM = 0,

        Pin_HBA = 1,

        Pin_QES = 2,
    }
}
