#pragma warning disable 1591

namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    [System.Web.Services.WebServiceBindingAttribute(Name="TIConnectorServiceBinding", Namespace="http://connector.example/p4m")]
    public class TIConnectorServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, ITIConnectorService {
        
        public TIConnectorServiceProxy() {
            this.ServiceName = "TIConnectorService";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetConnectorConfiguration", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfiguration GetConnectorConfiguration() {
            object[] results = this.Invoke("GetConnectorConfiguration", new object[0]);
            return ((Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfiguration)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/SetConnectorConfiguration", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetConnectorConfiguration(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfiguration connConfiguration) {
            object[] results = this.Invoke("SetConnectorConfiguration", new object[] {
                        connConfiguration});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/SetConnectorContext", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetConnectorContext(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext connContext) {
            object[] results = this.Invoke("SetConnectorContext", new object[] {
                        connContext});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetConnectorContext", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext GetConnectorContext() {
            object[] results = this.Invoke("GetConnectorContext", new object[0]);
            return ((Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/SetCurrentUserId", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetCurrentUserId(long userId) {
            object[] results = this.Invoke("SetCurrentUserId", new object[] {
                        userId});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetCurrentUserId", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GetCurrentUserId() {
            object[] results = this.Invoke("GetCurrentUserId", new object[0]);
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/KonnektorIsInRU", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool KonnektorIsInRU(bool IsRU) {
            object[] results = this.Invoke("KonnektorIsInRU", new object[] {
                        IsRU});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/KonnektorIsEmulation", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool KonnektorIsEmulation(bool IsEmulation) {
            object[] results = this.Invoke("KonnektorIsEmulation", new object[] {
                        IsEmulation});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetCardInfosForTerminal", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType> GetCardInfosForTerminal(string TerminalID, System.Nullable<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardTypeType> Kartentyp) {
            object[] results = this.Invoke("GetCardInfosForTerminal", new object[] {
                        TerminalID,
                        Kartentyp});
            return ((System.Collections.Generic.List<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType>)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetLECardInfosForTerminal", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType> GetLECardInfosForTerminal(string TerminalID) {
            object[] results = this.Invoke("GetLECardInfosForTerminal", new object[] {
                        TerminalID});
            return ((System.Collections.Generic.List<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType>)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetAllReachableLECardInfos", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType> GetAllReachableLECardInfos(bool includeSMCKT) {
            object[] results = this.Invoke("GetAllReachableLECardInfos", new object[] {
                        includeSMCKT});
            return ((System.Collections.Generic.List<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType>)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetConnectedCardTerminals", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardTerminalInfoType> GetConnectedCardTerminals() {
            object[] results = this.Invoke("GetConnectedCardTerminals", new object[0]);
            return ((System.Collections.Generic.List<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardTerminalInfoType>)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetConnectorOperationState", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Common.DataContainer.ConnectorOperationState GetConnectorOperationState(bool refreshEndpoints) {
            object[] results = this.Invoke("GetConnectorOperationState", new object[] {
                        refreshEndpoints});
            return ((Dorrezo.Common.DataContainer.ConnectorOperationState)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/TestConnectorConnection", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorCatalogInfo TestConnectorConnection() {
            object[] results = this.Invoke("TestConnectorConnection", new object[0]);
            return ((Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorCatalogInfo)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetConnectorMetadata", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorMetadata GetConnectorMetadata(bool UpdateConfig) {
            object[] results = this.Invoke("GetConnectorMetadata", new object[] {
                        UpdateConfig});
            return ((Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorMetadata)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/VerifyCardCertificates", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.TelematikInfrastruktur.CardCertificateStatus> VerifyCardCertificates(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType cardInfos) {
            object[] results = this.Invoke("VerifyCardCertificates", new object[] {
                        cardInfos});
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.TelematikInfrastruktur.CardCertificateStatus>)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/ReadKVKFromConnector", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] ReadKVKFromConnector(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType CardInfo) {
            object[] results = this.Invoke("ReadKVKFromConnector", new object[] {
                        CardInfo});
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/ReadEGKFromConnector", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eGKRawData ReadEGKFromConnector(bool forcePerformOnlineUpdate, bool forceReadOnlineReceipt, SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType CardInfo, SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType smcb, Dorrezo.Evlerio.Beo.TelematikInfrastruktur.VSDUpdateStrategy defaultUpdateStrategy, System.Nullable<bool> ReadOnlineReceiptIfPossible) {
            object[] results = this.Invoke("ReadEGKFromConnector", new object[] {
                        forcePerformOnlineUpdate,
                        forceReadOnlineReceipt,
                        CardInfo,
                        smcb,
                        defaultUpdateStrategy,
                        ReadOnlineReceiptIfPossible});
            return ((eGKRawData)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetPinStatus", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Nullable<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinStatusEnum> GetPinStatus(string CardHandle, Pintype Pintyp) {
            object[] results = this.Invoke("GetPinStatus", new object[] {
                        CardHandle,
                        Pintyp});
            return ((System.Nullable<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinStatusEnum>)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/VerifyPin", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Nullable<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinResultEnum> VerifyPin(string CardHandle, Pintype Pintyp, out string TriesLeft) {
            object[] results = this.Invoke("VerifyPin", new object[] {
                        CardHandle,
                        Pintyp});
            TriesLeft = ((string)(results[1]));
            return ((System.Nullable<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinResultEnum>)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/ChangePin", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Nullable<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinResultEnum> ChangePin(string CardHandle, Pintype Pintyp, out string TriesLeft) {
            object[] results = this.Invoke("ChangePin", new object[] {
                        CardHandle,
                        Pintyp});
            TriesLeft = ((string)(results[1]));
            return ((System.Nullable<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinResultEnum>)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/UnblockPin", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Nullable<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinResultEnum> UnblockPin(string CardHandle, Pintype Pintyp, bool SetNewPIN, out string TriesLeft) {
            object[] results = this.Invoke("UnblockPin", new object[] {
                        CardHandle,
                        Pintyp,
                        SetNewPIN});
            TriesLeft = ((string)(results[1]));
            return ((System.Nullable<SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.PinResultEnum>)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/IsKomfortSignaturStatusEnabled", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Nullable<bool> IsKomfortSignaturStatusEnabled(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType cardinfo) {
            object[] results = this.Invoke("IsKomfortSignaturStatusEnabled", new object[] {
                        cardinfo});
            return ((System.Nullable<bool>)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetComfortSignatureStatus", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ComfortSignatureStatus GetComfortSignatureStatus(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType cardinfo) {
            object[] results = this.Invoke("GetComfortSignatureStatus", new object[] {
                        cardinfo});
            return ((ComfortSignatureStatus)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetComfortSignatureStatusByHandle", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ComfortSignatureStatus GetComfortSignatureStatusByHandle(string cardHandle) {
            object[] results = this.Invoke("GetComfortSignatureStatusByHandle", new object[] {
                        cardHandle});
            return ((ComfortSignatureStatus)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/SetKomfortSignaturStatus", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Nullable<bool> SetKomfortSignaturStatus(SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.CardInfoType CardInfo, bool setEnabled, string passwordHash) {
            object[] results = this.Invoke("SetKomfortSignaturStatus", new object[] {
                        CardInfo,
                        setEnabled,
                        passwordHash});
            return ((System.Nullable<bool>)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetComfortSignatureConfigurationsForHBA", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ComfortSignatureConfiguration[] GetComfortSignatureConfigurationsForHBA(string iccsn, string cardHandle) {
            object[] results = this.Invoke("GetComfortSignatureConfigurationsForHBA", new object[] {
                        iccsn,
                        cardHandle});
            return ((Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ComfortSignatureConfiguration[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetJobnumber", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetJobnumber() {
            object[] results = this.Invoke("GetJobnumber", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/SignDocuments_NonQES", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.TelematikInfrastruktur.DocumentToBeSigned> SignDocuments_NonQES(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.SignRequestDTO p4mSignRequest) {
            object[] results = this.Invoke("SignDocuments_NonQES", new object[] {
                        p4mSignRequest});
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.TelematikInfrastruktur.DocumentToBeSigned>)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/SignDocumentsQES", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.TelematikInfrastruktur.DocumentToBeSigned> SignDocumentsQES(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.SignRequestDTO p4mSignRequest) {
            object[] results = this.Invoke("SignDocumentsQES", new object[] {
                        p4mSignRequest});
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.TelematikInfrastruktur.DocumentToBeSigned>)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetIDPToken", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetIDPToken(IdpApplication idpType, string baseUri = null) {
            object[] results = this.Invoke("GetIDPToken", new object[] {
                        idpType,
                        baseUri});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/Create_eRezeptTask", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ERP_TaskResponse Create_eRezeptTask(string bearerTokenAsBase64, string nutzerPseudonym) {
            object[] results = this.Invoke("Create_eRezeptTask", new object[] {
                        bearerTokenAsBase64,
                        nutzerPseudonym});
            return ((ERP_TaskResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/Activate_eRezeptTask", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ERP_TaskResponse Activate_eRezeptTask(string bearerTokenAsBase64, Dorrezo.Evlerio.Beo.TelematikInfrastruktur.SignedDocumentDTO signedERp, string nutzerPseudonym) {
            object[] results = this.Invoke("Activate_eRezeptTask", new object[] {
                        bearerTokenAsBase64,
                        signedERp,
                        nutzerPseudonym});
            return ((ERP_TaskResponse)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/Abort_eRezeptTask", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Abort_eRezeptTask(string bearerTokenAsBase64, string TaskId, string TaskAccessCode, string nutzerPseudonym) {
            object[] results = this.Invoke("Abort_eRezeptTask", new object[] {
                        bearerTokenAsBase64,
                        TaskId,
                        TaskAccessCode,
                        nutzerPseudonym});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/OpenVAU_UserSessionEPA", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool OpenVAU_UserSessionEPA() {
            object[] results = this.Invoke("OpenVAU_UserSessionEPA", new object[0]);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/Locate_ePA", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EPALocationAndConsentFlags Locate_ePA(string InsurantID, AktenSystem AktenSystemHint) {
            object[] results = this.Invoke("Locate_ePA", new object[] {
                        InsurantID,
                        AktenSystemHint});
            return ((EPALocationAndConsentFlags)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/Query_ePA", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Query_ePA(SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePAContainer cont) {
            object[] results = this.Invoke("Query_ePA", new object[] {
                        cont});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetAssignmentsByFilter", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.TelematikInfrastruktur.TIAssignment> GetAssignmentsByFilter(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.TIAssignmentFilters filters) {
            object[] results = this.Invoke("GetAssignmentsByFilter", new object[] {
                        filters});
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.TelematikInfrastruktur.TIAssignment>)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/SaveTIAssignment", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveTIAssignment(Dorrezo.Evlerio.Beo.TelematikInfrastruktur.TIAssignment saveTIA) {
            object[] results = this.Invoke("SaveTIAssignment", new object[] {
                        saveTIA});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/DeleteTIAssignment", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteTIAssignment(long TIAssignmentId) {
            this.Invoke("DeleteTIAssignment", new object[] {
                        TIAssignmentId});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/RefreshEndpoints", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorCatalogInfo RefreshEndpoints(bool SaveUpdatedEndpoints, out bool EndpointsWereUpdated) {
            object[] results = this.Invoke("RefreshEndpoints", new object[] {
                        SaveUpdatedEndpoints});
            EndpointsWereUpdated = ((bool)(results[1]));
            return ((Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorCatalogInfo)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetCertificateExpiryDates", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Common.DataContainer.CertificateExpiryInfo[] GetCertificateExpiryDates(bool getHumanreadableCardTypes) {
            object[] results = this.Invoke("GetCertificateExpiryDates", new object[] {
                        getHumanreadableCardTypes});
            return ((Dorrezo.Common.DataContainer.CertificateExpiryInfo[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://connector.example/p4m/GetZALVINIAVermittlungsCode", RequestNamespace="http://connector.example/p4m", ResponseNamespace="http://connector.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ZALVINIAResponse GetZALVINIAVermittlungsCode(MessageSpecificRequestParameters msrp) {
            object[] results = this.Invoke("GetZALVINIAVermittlungsCode", new object[] {
                        msrp});
            return ((ZALVINIAResponse)(results[0]));
        }
    }
}

#pragma warning restore 1591
