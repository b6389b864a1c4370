/*
 * Declares only string constants, so nothing here runs. Under the file's own comments they fall
 * into two groups: stored-procedure names, split into reads, saves and deletes, and then parameter
 * names grouped by record. Each value is a literal that has to match the database object character
 * for character. The identifier is only a handle inside the C# code. Several identifiers share one
 * value, so editing one of a pair leaves the other pointing at the old name.
 */
namespace Dorrezo.Evlerio.Dal.Telematik
{
  /// <summary>
  /// With no access modifier this top-level class is internal, so only this assembly can see the
  /// constants. Being const, each value is copied into every place that uses it at compile time.
  /// </summary>
  class TI_Params
  {
    //Stored Procs
    public const string sp_GetConnectorConfigurationByID = "TI_GetConnectorConfigurationByID";
    public const string sp_GetAllConnectorConfigurations = "TI_GetAllConnectorConfigurations";
    public const string sp_GetConnectorContextByID = "TI_GetConnectorContextByID";
    public const string sp_GetAllConnectorContexts = "TI_GetAllConnectorContexts";
    public const string sp_GetConnectorConfigurationProfileByID = "TI_GetConnectorConfigurationProfileByID";
    public const string sp_GetAllConnectorConfigurationProfiles = "TI_GetAllConnectorConfigurationProfiles";
    /// <summary>
    /// Procedure values mix two patterns, TI_GetX and TI_Get_X. Copy each value as written rather
    /// than building it from the identifier.
    /// </summary>
    public const string sp_GetKIMAccountCardRelationsForKIMAccount = "TI_Get_KIMAccountCardRelations_ForKIMAccount";
    public const string sp_GetKIMAccountCardRelationsForCard = "TI_Get_KIMAccountCardRelations_ForCard";
    public const string sp_GetComfortSignatureSettingsForHBA = "TI_Get_ComfortSignatureSettingsForHBA";
    public const string sp_GetAllComfortSignatureLogEntries = "TI_Get_AllComfortSignatureLogEntries";
    public const string sp_GetComfortSignatureLogEntriesByFilter = "TI_Get_ComfortSignatureLogEntriesByFilter";
    public const string sp_GetSignedDocument = "TI_Get_SignedDocument";
    /// <summary>
    /// Holds the same string as sp_GetComfortSignatureLogEntriesByFilter, so both identifiers name
    /// one procedure. Change both together or neither.
    /// </summary>
    public const string sp_GetComfortSignatureLogByFilter = "TI_Get_ComfortSignatureLogEntriesByFilter";
    public const string sp_GetTIAssignmentByFilter = "TI_Get_TIAssignmentByFilter";
    /// <summary>
    /// The save group follows the same naming mix as the reads: connector procedures have no
    /// underscore after the verb, and the rest do.
    /// </summary>
    public const string sp_SaveConnectorConfiguration = "TI_SaveConnectorConfiguration";
    public const string sp_SaveConnectorContext = "TI_SaveConnectorContext";
    public const string sp_SaveConnectorConfigurationProfile = "TI_SaveConnectorConfigurationProfile";
    public const string sp_SaveKIMAccountCardRelation = "TI_Save_KIMAccountCardRelation";
    public const string sp_SaveComfortSignatureSettings = "TI_Save_ComfortSignatureSettings";
    public const string sp_SaveComfortSignatureLogEntry = "TI_Save_ComfortSignatureLogEntry";
    public const string sp_SaveSignedDocument = "TI_Save_SignedDocument";
    /// <summary>
    /// Shares its value with sp_SaveComfortSignatureLogEntry, so both identifiers call the same
    /// save procedure.
    /// </summary>
    public const string sp_SaveComfortSignatureLog = "TI_Save_ComfortSignatureLogEntry";
    public const string sp_SaveTIAssignment = "TI_Save_TIAssignment";
    /// <summary>
    /// The delete procedures mirror the save list one for one, except the comfort-signature log,
    /// which has only its entry variant here.
    /// </summary>
    public const string sp_DeleteConnectorConfiguration = "TI_DeleteConnectorConfiguration";
    public const string sp_DeleteConnectorContext = "TI_DeleteConnectorContext";
    public const string sp_DeleteConnectorConfigurationProfile = "TI_DeleteConnectorConfigurationProfile";
    public const string sp_DeleteKIMAccountCardRelation = "TI_Delete_KIMAccountCardRelation";
    public const string sp_DeleteComfortSignatureSettings = "TI_Delete_ComfortSignatureSettings";
    public const string sp_DeleteComfortSignatureLogEntry = "TI_Delete_ComfortSignatureLogEntry";
    public const string sp_DeleteSignedDocument = "TI_Delete_SignedDocument";
    public const string sp_DeleteTIAssignment = "TI_Delete_TIAssignment";

    //Parameters
    //ssc_Connector_Configuration
    public const string _connectorConfigurationID = "ConnectorConfigurationID";
    /// <summary>
    /// The value drops the Connector prefix that the identifier carries, so the identifier cannot
    /// be used to guess the value.
    /// </summary>
    public const string _connectorConfigurationName = "ConfigurationName";
    public const string _connectorAddress = "ConnectorAddress";
    public const string _connectorPort = "ConnectorPort";
    public const string _useSecureConnection = "UseSecureConnection";
    /// <summary>
    /// The value keeps the spelling Authentification. Renaming the identifier is harmless, but
    /// changing the value breaks the match with the database.
    /// </summary>
    public const string _clientAuthentificationType = "ClientAuthentificationType";
    public const string _basicAuthUsername = "BasicAuthUsername";
    /// <summary>
    /// The value ends in Passwort, not Password. It has to stay exactly as written.
    /// </summary>
    public const string _basicAuthPasswort = "BasicAuthPasswort";
    public const string _certificateStoreLocation = "CertificateStoreLocation";
    public const string _certificateStoreName = "CertificateStoreName";
    public const string _certificateThumbPrint = "CertificateThumbPrint";
    public const string _relaxServerCertificateValidation = "RelaxServerCertificateValidation";
    public const string _eventSvcEndpoint = "EventSvcEndpoint";
    public const string _kvkSvcEndpoint = "KvkSvcEndpoint";
    public const string _vsdSvcEndpoint = "VsdSvcEndpoint";
    public const string _cardSvcEndpoint = "CardSvcEndpoint";
    public const string _signatureSvcEndpoint = "SignatureSvcEndpoint";
    /// <summary>
    /// NewSignatureSvcEndpoint and AuthSignatureSvcEndpoint are separate parameters from
    /// SignatureSvcEndpoint, each with its own value.
    /// </summary>
    public const string _newSignatureSvcEndpoint = "NewSignatureSvcEndpoint";
    public const string _authSignatureSvcEndpoint = "AuthSignatureSvcEndpoint";
    public const string _certificateSvcEndpoint = "CertificateSvcEndpoint";
    public const string _phrSvcEndpoint = "PHRSvcEndpoint";
    public const string _nfdSvcEndpoint = "NFDSvcEndpoint";
    public const string _dpeSvcEndpoint = "DPESvcEndpoint";
    public const string _phrManagementSvcEndpoint = "PHRManagementSvcEndpoint";
    public const string _connectorProductVersion = "ConnectorProductVersion";
    public const string _connectorProductName = "ConnectorProductName";
    public const string _serverCertificateThumbPrint = "ServerCertificateThumbPrint";
    public const string _authCertificateFromDirectImport = "AuthCertificateFromDirectImport";

    //ssc_Connector_Context
    public const string _connectorContextID = "ConnectorContextID";
    /// <summary>
    /// This one and _contextName both resolve to "ContextName", so either identifier produces the
    /// same parameter.
    /// </summary>
    public const string _connectorContextName = "ContextName";
    public const string _contextName = "ContextName";
    /// <summary>
    /// Paired with _contextMandantID, which has the same value. The ClientSystemID and WorkplaceID
    /// pairs below follow the same pattern.
    /// </summary>
    public const string _mandantID = "MandantID";
    public const string _contextMandantID = "MandantID";
    public const string _clientSystemID = "ClientSystemID";
    public const string _contextClientSystemID = "ClientSystemID";
    public const string _workplaceID = "WorkplaceID";
    public const string _contextWorkplaceID = "WorkplaceID";
    /// <summary>
    /// "UserID" differs only in letter case from the "UserId" held by _cslUserID. Whether that
    /// matters depends on how the database compares names.
    /// </summary>
    public const string _userID = "UserID";

    //ssc_Connector_Configuration_Profile
    public const string _connectorConfigurationProfileID = "ConnectorConfigurationProfileID";
    /// <summary>
    /// The value is just "ProfileName", shorter than the identifier.
    /// </summary>
    public const string _connectorConfigurationProfileName = "ProfileName";
    public const string _cardTerminalID = "CardTerminalID";
    public const string _slotID = "SlotID";
    public const string _readOnlineReceiptIfPossible = "ReadOnlineReceiptIfPossible";
    public const string _vSDUpdateStrategy = "VSDUpdateStrategy";
    public const string _primaryTerminalName = "PrimaryTerminalName";

    /// <summary>
    /// These three secondary-terminal names parallel CardTerminalID, SlotID and PrimaryTerminalName
    /// above. Note the slot value here is SecondaryCTSlotID, not SecondarySlotID.
    /// </summary>
    public const string _secondaryCardTerminalID = "SecondaryCardTerminalID";
    public const string _secondaryCTSlotID = "SecondaryCTSlotID";
    public const string _secondaryTerminalName = "SecondaryTerminalName";

    //ssc_Configuration_KIM_Account_Links
    public const string _certificateExpiryDate = "CertificateExpiryDate";

    //ssc_Configuration_KIM_Account_Cards_Links
    public const string _accountCardRelationId = "AccountCardRelationId";
    public const string _kimAccountId = "KIMAccountId";
    public const string _isPraxisAccount = "IsPraxisAccount";
    /// <summary>
    /// The value is all upper case, "CARDICCSN". The TIAssignment constants use mixed case, as in
    /// CardICCSN_HBA.
    /// </summary>
    public const string _cardICCSN = "CARDICCSN";
    public const string _displayName = "DisplayName";

    //ssc_Configuration_ComfortSignature_Cards
    public const string _comfortSignatureID = "ComfortSignatureID";
    public const string _cardHandle = "CardHandle";
    public const string _userGUID = "UserGUID";
    public const string _hBAICCSN = "HBAICCSN";
    public const string _timestampActivation = "TimestampActivation";
    /// <summary>
    /// Like BasicAuthPasswort above, this names a password parameter, and the constant holds only
    /// the parameter name.
    /// </summary>
    public const string _userPassword = "UserPassword";

    //ssc_ComfortSignatureLog
    public const string _cslComfortSignatureLogID = "ComfortSignatureLogID";
    /// <summary>
    /// "SignedDocumentType" belongs to the log record. The signed-document record uses the plain
    /// "DocumentType" through _signedDocumentTyp.
    /// </summary>
    public const string _cslSignedDocumentType = "SignedDocumentType";
    public const string _cslDetails = "Details";
    public const string _cslTimestampSignature = "TimestampSignature";
    /// <summary>
    /// "UserId" here differs in case from "UserID" in _userID.
    /// </summary>
    public const string _cslUserID = "UserId";

    //ssc_SignedDocuments
    public const string _signedDocumentId = "SignedDocumentId";
    /// <summary>
    /// The identifier ends in Typ. The value is "DocumentType".
    /// </summary>
    public const string _signedDocumentTyp = "DocumentType";
    public const string _costCenterId = "CostCenterId";
    public const string _careProviderId = "CareProviderId";
    public const string _patientId = "PatientId";
    public const string _dynFormsRowId = "DynFormsRowId";
    /// <summary>
    /// Despite the identifier, the value is "XMLContents", a different name from the
    /// "DocumentContents" held by _documentContents on the next line.
    /// </summary>
    public const string _documentContents_eAU = "XMLContents";
    public const string _documentContents = "DocumentContents";
    /// <summary>
    /// _docIdentifier further down holds this same "DocumentIdentifier" value.
    /// </summary>
    public const string _documentIdentifier = "DocumentIdentifier";
    /// <summary>
    /// The lifecycle timestamps Created, Updated, Printed, Deleted, Signed, Sent and ErrorOnSend
    /// each name a separate parameter.
    /// </summary>
    public const string _createdDate = "CreatedDate";
    public const string _updatedDate = "UpdatedDate";
    public const string _printedDate = "PrintedDate";
    public const string _deletedDate = "DeletedDate";
    public const string _signedDate = "SignedDate";
    public const string _sentDate = "SentDate";
    public const string _errorOnSendDate = "ErrorOnSendDate";
    public const string _noNeedToSendegSKT = "NoNeedToSendegSKT";
    public const string _kimMailId = "KIMMailId";
    public const string _docIdentifier = "DocumentIdentifier";
    /// <summary>
    /// The values are TaskID and TaskKVID, with upper-case ID, while the identifiers are _taskId
    /// and _taskKVId.
    /// </summary>
    public const string _taskId = "TaskID";
    public const string _taskAccessCode = "TaskAccessCode";
    public const string _taskKVId = "TaskKVID";
    public const string _printOfPatientCopyRequested = "PrintOfPatientCopyRequested";

    //TIAssignment
    public const string _tIAssignmentID = "TIAssignmentID";
    /// <summary>
    /// The TIAssignment group pairs one card number per card type. CardICCSN_HBA and CardICCSN_SMCB
    /// are separate parameters, alongside the subject and the workstation name.
    /// </summary>
    public const string _tIAssignmentSubject = "TIAssignmentSubject";
    public const string _cardICCSN_HBA = "CardICCSN_HBA";
    public const string _cardICCSN_SMCB = "CardICCSN_SMCB";
    public const string _workstationName = "WorkstationName";

  }
}
