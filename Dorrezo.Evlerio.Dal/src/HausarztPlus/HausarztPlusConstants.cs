/*
 * Collects, in one class that cannot be instantiated, the string constants that the data access
 * layer passes to the database. Stored procedure names mostly start with SP_, and parameter names
 * mostly start with PA_; there is also one array of service codes. Parameter values come in two
 * forms: bare names such as "accountID" and names with a leading "@" such as "@PatientId". A
 * caller has to pick the constant whose form its call expects rather than adding or removing the
 * prefix itself. Because the members are const, their values are copied into every use at compile
 * time, and because the class is internal, only this assembly can reference them.
 */
#region Imports
using System;

#endregion

namespace Dorrezo.Evlerio.Dal.HausarztPlus
{
  #region Class: HausarztPlusConstants
  /// <summary>
  /// Enthält sämtliche StoreProcedure- und Parameternamen.
  /// </summary>
  internal sealed class HausarztPlusConstants
  {
    #region Constructor

    /// <summary>
    /// The private constructor, together with sealed, stops anyone creating or deriving from the
    /// class; every member is static, so no instance is ever needed.
    /// </summary>
    private HausarztPlusConstants()
    {
    }

    #endregion

    #region Account Parameter

    #region Account

    /// <summary>
    /// Bare name without "@". PA_AccountEntryAccountID holds the same "accountID" text, so both
    /// constants produce one identical parameter name, yet editing one leaves the other unchanged.
    /// </summary>
    public const string PA_AccountID = "accountID";
    
    public const string PA_AccountStatus = "accountStatus";

    public const string AccountContent = "AccountContent";

    public const string PA_AccountTransferID = "transferID";

    public const string PA_AccountAccompanyingFile = "accompanyingFile";

    public const string PA_AccountYear = "year";

    public const string PA_AccountQuarter = "quarter";

    public const string PA_AccountValidationDate = "validationDate";

    public const string PA_AccountShippingType = "shippingType";

    public const string PA_AccountShippingDate = "shippingDate";

    public const string PA_AccountShippingStatus = "shippingStatus";

    public const string PA_AccountName = "accountName";

    public const string PA_AccountCostCenterID = "costCenterID";

    public const string PA_AccountCareProviderID = "careProviderID";

    public const string PA_AccountIdentifyingName = "identifyingName";

    /// <summary>
    /// Unlike the camel-case names around it, this value starts with a capital letter, as
    /// AccountContent above does; the exact spelling is what gets sent.
    /// </summary>
    public const string PA_AccountTransferProtocol = "AccountTransferProtocol";

    public const string PA_AccountSearchFilter = "filter"; 
    #endregion

    #region AccountEntry

    /// <summary>
    /// Bare "accountEntryID", the same text that PA_AccountCdaID holds; the two constants are
    /// independent, so they only stay equal as long as both are edited together.
    /// </summary>
    public const string PA_AccountEntryID = "accountEntryID";    
    
    public const string PA_AccountEntryAccountID = "accountID";

    public const string PA_AccountEntryLeistungID = "leistungID";

    public const string PA_AccountEntryAccountType = "accountType";

    public const string PA_AccountEntryIcfID = "icfID";

    /// <summary>
    /// Its value repeats PA_AccountEntryID, so the CDA group refers to the entry key under the same
    /// parameter name as the entry group.
    /// </summary>
    public const string PA_AccountCdaID = "accountEntryID";

    public const string PA_AccountCdaContent = "cdaContent";

    public const string PA_AccountCdaFileName = "fileName";

    /// <summary>
    /// This value and PA_AccountEntryCancelationBy are entirely lower case, unlike the camel-case
    /// names above them; changing the casing changes the name that is sent.
    /// </summary>
    public const string PA_AccountEntryCancelationDate = "cancelationdate";

    public const string PA_AccountEntryCancelationBy = "cancelationby";

    #endregion

    #region Lanr
    public const string PA_AccountLANR = "lanr";
    #endregion

    #endregion

    #region PrescriptionEntry
    /// <summary>
    /// From here on, parameter names include the leading "@", except in the
    /// CentralPrintDocumentCache group, which goes back to bare names.
    /// </summary>
    public const string PA_LeistungIds = "@LeistungIds";

    public const string PA_ScheinIds = "@ScheinIds";
    
    public const string PA_ContactDataType = "@ContactDataType";

    public const string PA_DiagnoseIdentifyingNames = "@DiagnoseIdentifyingNames";

    public const string PA_PatientId = "@PatientId";

    public const string PA_ContractVersion = "@ContractVersion";

    public const string PA_PrescriptionEntryId = "@PrescriptionEntryID";

    public const string PA_MedicamentPrescriptionGUID = "@MedicamentPrescriptionGUID";

    public const string PA_PrescriptionState = "@PrescriptionState";

    public const string PA_ReferralEntryID = "@ReferralEntryID";

    public const string PA_TransmissionType = "@TransmissionType";

    /// <summary>
    /// PA_ScheinId, PA_ScheinIds and PA_Scheine differ only in their endings, so a typo in the
    /// constant name still compiles and binds a different parameter.
    /// </summary>
    public const string PA_ScheinId = "@ScheinId";

    public const string PA_Scheine = "@Scheine";

    #endregion

    #region DataForAccounting

    public const string PA_ExcludeZiffern = "@ExcludeZiffern";

    public const string PA_IncludeCyphers = "@IncludeCyphers";

    #endregion

    #region Diagnosis
    public const string PA_DiagnosisId = "@DiagnosisId";
    
    public const string PA_DiagnosisEntryId = "@DiagnosisEntryId";

    public const string PA_DiagnosisCode = "@DiagnosisCode";

    public const string PA_DiagnosisSureness = "@DiagnosisSureness";

    public const string PA_DiagnosisSideLocation = "@DiagnosisSideLocation";

    public const string PA_DiagnosisDate = "@DiagnosisDate";
    
    public const string PA_DiagnosisObservationType = "@DiagnosisObservationType";
    
    public const string PA_DiagnosisCodeDisplayText = "@DiagnosisCodeDisplayText";

    public const string PA_DiagnosisCodeSystemName = "@DiagnosisCodeSystemName";

    public const string PA_DiagnosisCustomText = "@DiagnosisCustomText";
    
    public const string PA_DiagnosisExceptionalCases = "@DiagnosisExceptionalCases";
    #endregion

    #region PatientParticipationAccounting

    /// <summary>
    /// Its value is the same text as AccountContent apart from the leading "@", and that prefix is
    /// the only difference between them.
    /// </summary>
    public const string PA_AccountContent = "@AccountContent";

    #endregion
    #region CentralPrintDocumentCache

    /// <summary>
    /// This group returns to bare names; "Type" and "Content" are generic words, so nothing in the
    /// values ties them to the print document cache apart from this region.
    /// </summary>
    public const string PA_CentralPrintDocumentCacheID = "CentralPrintDocumentCacheID";

    public const string PA_CentralPrintDocumentType = "Type";

    public const string PA_CentralPrintDocumentContent = "Content";

    #endregion

    #region Generic Parameter

    /// <summary>
    /// Parameter Startdatum.
    /// </summary>
    public const string PA_StartDate = "@StartDate";
    /// <summary>
    /// Parameter Enddatum.
    /// </summary>
    public const string PA_EndDate = "@EndDate";
    /// <summary>
    /// Parameter CareProviderId.
    /// </summary>
    public const string PA_CareProviderId = "@CareProviderId";
    /// <summary>
    /// Parameter CostCenterId.
    /// </summary>
    public const string PA_CostCenterId = "@CostCenterId";
    /// <summary>
    /// Parameter für Wirksamkeit.
    /// </summary>
    public const string PA_Active = "@Active";
    /// <summary>
    /// Parameter IdentifyingName.
    /// </summary>
    public const string PA_IdentifyingName = "@IdentifyingName";
    /// <summary>
    /// Parameter IdentifyingNames.
    /// </summary>
    public const string PA_IdentifyingNames = "@IdentifyingNames";

    /// <summary>
    /// A second identifying-name list parameter whose value differs from PA_IdentifyingNames only
    /// by the trailing "2".
    /// </summary>
    public const string PA_IdentifyingNames2 = "@IdentifyingNames2";

    #region DeletePatientRecord
    /// <summary>
    /// Parameter für Angefragt.
    /// </summary>
    public const string PA_Requested = "@Requested";
    /// <summary>
    /// Parameter für Storniert.
    /// </summary>
    public const string PA_Cancelled = "@Cancelled";
    /// <summary>
    /// Parameter für Abgelehnt.
    /// </summary>
    public const string PA_Declined = "@Declined";
    /// <summary>
    /// Parameter für Arztwechsel angefragt.
    /// </summary>
    public const string PA_PhysicianAlternationRequested = "@PhysicianAlternationRequested";
    /// <summary>
    /// Parameter für angezeigt.
    /// </summary>
    public const string PA_OnlyDisplayed = "@OnlyDisplayed";
    /// <summary>
    /// Parameter für Teilnehmer.
    /// </summary>
    public const string PA_PatientParticipationId = "@PatientParticipationId";
    /// <summary>
    /// Parameter für Kostenstelle.
    /// </summary>
    public const string PA_CostCenter = "@CostCenter";
    #endregion
    /// <summary>
    /// Param EseSendInfo
    /// </summary>
    public const string PA_SendState = "@SendState";
    /// <summary>
    /// These six constants carry no comments of their own and follow PA_SendState under the
    /// EseSendInfo heading, which suggests the same grouping.
    /// </summary>
    public const string PA_SendDate = "@SendDate";
    public const string PA_UserId = "@UserId";
    public const string PA_ErrorText = "@ErrorText";
    public const string PA_FirstSignature = "@FirstSignature";
    public const string PA_SecondSignature = "@SecondSignature";
    public const string PA_SendInfoId = "@SendInfoId";

    public const string PA_BeginDate = "@BeginDate";

    public const string PA_Contracts = "@Contracts";
    public const string PA_GetNotSentContracts = "@GetNotSentContracts";


    /// <summary>
    /// Parameter für Teileinschreibungen
    /// </summary>
    public const string PA_PatientParticipations = "@PatientParticipations";

    /// <summary>
    /// Parameter Patient
    /// </summary>
    public const string PA_PatientRecordId = "@PatientRecordId";

    /// <summary>
    /// Parameter TEID
    /// </summary>
    public const string PA_TEID = "@TEID";

    /// <summary>
    /// Parameter IK
    /// </summary>
    public const string PA_Ik = "@Ik";

    /// <summary>
    /// Parameter Date
    /// </summary>
    public const string PA_Date = "@Date";

    /// <summary>
    /// Parameter unsent prescription id
    /// </summary>
    public const string PA_UnsentPrescriptionId = "@UnsentPrescriptionId";

    /// <summary>
    /// Parameter UnsentPrescriptionPackage
    /// </summary>
    public const string PA_PrescriptionPackage = "@PrescriptionPackage";

    public const string PA_Account = "@Account";

    /// <summary>
    /// Parameter Arriba data
    /// </summary>
    public const string PA_ArribaData = "@ArribaData";

    /// <summary>
    /// Parameter Lanr
    /// </summary>
    public const string PA_Lanr = "@Lanr";

    /// <summary>
    /// sent to aek 
    /// </summary>
    public const string PA_Sent = "@Sent";

    /// <summary>
    /// group number
    /// </summary>
    public const string PA_GroupNumber = "@GroupNumber";

    /// <summary>
    /// location number
    /// </summary>
    public const string PA_LocationNumber = "@LocationNumber";

    /// <summary>
    /// sub group number
    /// </summary>
    public const string PA_SubGroupNumber = "@SubGroupNumber";

    /// <summary>
    /// type number
    /// </summary>
    public const string PA_TypeNumber = "@TypeNumber";

    /// <summary>
    /// transfer id
    /// </summary>
    public const string PA_TransferId = "@TransferID";

    /// <summary>
    /// transfer date
    /// </summary>
    public const string PA_TransferDate = "@TransferDate";

    /// <summary>
    /// ik parameter
    /// </summary>
    public const string PA_SubIk = "@ik";

    /// <summary>
    /// reference date parameter
    /// </summary>
    public const string PA_ReferenceDate = "@referencedate";

    public const string PA_IndikatorWirkstoffListe = "@IndikatorWirkstoffListe";

    /// <summary>
    /// This is another date-range pair alongside PA_StartDate/PA_EndDate and PA_BeginDate. Each
    /// name has to match the parameter the target procedure declares, so the pairs cannot be
    /// swapped for one another.
    /// </summary>
    public const string PA_From = "@From";

    public const string PA_Until = "@Until";

    /// <summary>
    /// The accounting mode
    /// </summary>
    public const string PA_AccountingMode = "@AccountingMode";
    #endregion

    #region StoreProceduresAndTables

    /// <summary>
    /// Procedure names start here. Most begin with HA_, some with S3C_ or PatientFlags_, and a few
    /// are written in lower case; each string is sent exactly as written.
    /// </summary>
    public const string SP_BlankoZiffer_Get = "HA_BlankoZiffer_Get";
    public const string SP_BlankoZiffer_SetValues = "HA_BlankoZiffer_SetValues";
    public const string SP_BlankoZiffer_Delete = "HA_BlankoZiffer_Delete";

    /// <summary>
    /// Each of the get, create and delete operations for denied contracts has both an HA_ form and
    /// an S3C_ form, held in separate constants.
    /// </summary>
    public const string SP_GetDeniedContracts = "HA_GetDeniedContracts";
    public const string SP_S3CDeniedContracts = "S3C_GetDeniedContracts";

    public const string SP_GetFalltrennungsdatum = "HA_GetFalltrennungsdatum";

    public const string SP_GetPatientParticipationsByFilter = "HA_GetPatientParticipationsByFilter";

    public const string SP_GetCareProviderOfContractParticipations = "HA_GetCareProviderForContracts";

    public const string SP_GetZifferWhitelist = "HA_GetZiffernWhitelist";
    public const string SP_CreateDeniedContract = "HA_CreateDeniedContract";
    public const string SP_S3CCreateDeniedContract = "S3C_CreateDeniedContract";

    public const string SP_DeleteDeniedContract = "HA_DeleteDeniedContract";
    public const string SP_S3CDeleteDeniedContract = "S3C_DeleteDeniedContract";

    /// <summary>
    /// It begins with a lower-case "ha_", unlike SP_DeleteAccount on the next line, so the casing
    /// of these names does not follow one pattern.
    /// </summary>
    public const string SP_InsertAccount = "ha_insertAccount";
    public const string SP_DeleteAccount = "HA_DeleteAccount";

    public const string SP_InsertAccountEntry = "ha_insertAccountEntry";
    /// <summary>
    /// Unlike SP_InsertAccountEntry above it, this value begins with an upper-case "HA_"; the two
    /// constants name different procedures.
    /// </summary>
    public const string SP_InsertAccountEntryDeleted = "HA_InsertAccountEntryDeleted";

    public const string SP_DeleteAccountEntries = "HA_DeleteAccountEntries";

    public const string SP_InsertAccountCda = "ha_insertAccountCda";

    public const string SP_DeAccountByParticipationId = "HA_DeAccountByParticipationId";

    public const string SP_GetHistoricLeistungen = "HA_GetHistoricLeistungen";

    /// <summary>
    /// The value does not follow the constant's Get wording: it names ha_selectaccountsbyfilter,
    /// all in lower case.
    /// </summary>
    public const string SP_GetAccountsByFilter = "ha_selectaccountsbyfilter";

    public const string SP_GetShippingControlFilter = "HA_GetShippingControlFilter";


    public const string SP_GetAccountingData = "HA_GetAccountingData";

    public const string SP_InsertPrescriptionEntry = "HA_InsertPrescriptionEntry";

    public const string SP_InsertReferralEntry = "HA_InsertReferralEntry";

    public const string SP_InsertDiagnosisEntry = "HA_InsertDiagnosisEntry";
    
    public const string SP_GetScheinHasAccountableLeistungen = "HA_GetScheinHasAccountableLeistungen";

    public const string SP_GetLeistungAdditionalAccountingData = "HA_GetLeistungAdditionalAccountingData";

    public const string SP_GetCachedDataResultsForScheinIds = "HA_GetCachedDataResultsForScheinIds";

    /// <summary>
    /// This field is static readonly rather than const because C# has no const arrays. The
    /// reference cannot be reassigned, but its 29 elements can be overwritten, and every user
    /// shares this single instance. The entries mix three pg-prefixed codes with numeric codes,
    /// some ending in a letter, so a plain string comparison treats 80030 and 80030N as different
    /// entries.
    /// </summary>
    public static readonly string[] PracticeFeeZiffernForQ4 ={ "pg01","pg02", "pg03", "80010", "80030", "80030N", "80031", "80031P", "80032", "80033", "80033N", "80034", "80035", "80036", "80037", "80038", "80039", "80040", "80044", "80045", "80046", "80047", "80050", "80070", "80091", "80092", "80093", "80094", "80099" };

    public const string SP_SetCachedDataForScheinIds = "HA_SetCachedDataForScheinIds";

    /// <summary>
    /// The constant name contains "Results" but the value does not, while SP_DeleteAllCachedData on
    /// the next line drops "ForScheinId" as well.
    /// </summary>
    public const string SP_DeleteCachedDataResultsForScheinId = "HA_DeleteCachedDataForScheinId";
    public const string SP_DeleteAllCachedData = "HA_DeleteCachedData";

    public const string SP_GetAccountingDoctorPatientContactAdviceData = "HA_GetAccountingDoctorPatientContactAdviceData";

    public const string SP_GetAccountingHIBDiagnosisP3AdviceData = "HA_GetAccountingHIBDiagnosisP3AdviceData";

    public const string SP_GetMultiMorbiInformationData = "HA_GetMultiMorbiInformationData";
    
    /// <summary>
    /// This is the only procedure here with the PatientFlags_ prefix rather than HA_.
    /// </summary>
    public const string SP_GetAccountingPatientFlagAdviceData = "PatientFlags_GetAccountingAdviceData";
    
    public const string SP_CloseAllCompleteAccountedPreQuarterScheine = "HA_CloseAllCompleteAccountedPreQuarterScheine";

    public const string SP_InsertUnsentPrescription = "HA_InsertUnsentPrescription";
    
    public const string SP_GetUnsentPrescriptions = "HA_GetUnsentPrescriptions";

    public const string SP_DeleteUnsentPrescription = "HA_DeleteUnsentPrescription";

    /// <summary>
    /// These three constant names say PrintDocumentCacheItem or PrintDocument, while their values
    /// say CentralPrintDocumentCache, the same wording as the parameter group above.
    /// </summary>
    public const string SP_InsertPrintDocumentCacheItem = "HA_InsertCentralPrintDocumentCache";
    
    public const string SP_DeletePrintDocumentCacheItem = "HA_DeleteCentralPrintDocumentCacheByID";

    public const string SP_SelectPrintDocumentByID = "HA_SelectCentralPrintDocumentCacheByID";

    #region ConsentDeclaration
    /// <summary>
    /// Constant names and values differ: SP_InsertPatientParticipationSendInfo maps to an HA_Create
    /// procedure, and SP_CheckPatientRecordEntryWasSent maps to HA_CheckPatientRecordWasSent
    /// without "Entry".
    /// </summary>
    public const string SP_InsertPatientParticipationSendInfo = "HA_CreatePatientParticipationSendInfo";
    public const string SP_UpdatePatientParticipationSendInfo = "HA_UpdatePatientParticipationSendInfo";
    public const string SP_GetPatientParticipationSendInfosByFilter = "HA_GetPatientParticipationSendInfosByFilter";
    public const string SP_CheckExistingOfTeilnahmeerklaerung = "HA_CheckExistingOfTeilnahmeerklaerung";
    public const string SP_CheckPatientRecordEntryWasSent = "HA_CheckPatientRecordWasSent";
    #endregion

    #region ArribaData

    public const string SP_InsertArribaData = "HA_InsertArribaData";

    public const string SP_GetArribaData = "HA_GetArribaData";

    public const string SP_GetArribaPatients = "HA_GetArribaPatients";

    public const string SP_HasArribaData = "HA_HasArribaData";

    #endregion

    #region Hi-CAP@HINT

    public const string SP_GetControllableAid = "HA_GetControllableAid";

    public const string SP_GetCodingAssistanceDiagnosis = "HA_GetCodingAssistanceDiagnosis";

    public const string SP_CheckConditionAfterDiagnosisZ = "HA_CheckConditionAfterDiagnosisZ";

    public const string SP_CheckSuspectedDiagnosis = "HA_CheckSuspectedDiagnosis";

    #endregion

    #region PTV 2.0

    public const string SP_GetPatientIllnessTime = "HA_GetPatientIllnessTime";

    #endregion

    #region PVS 1.5

    public const string SP_CheckForPatientPTV = "HA_CheckForPatientPTV";

    public const string SP_GetPatientsWithContractParticipation = "HA_GetPatientsWithContractParticipation";

    #endregion

    #region PTV History

    /// <summary>
    /// These three constants have no SP_ prefix but hold procedure names like those above.
    /// PTVHistoryFromDB and PTVHistoryGetList differ in value only by HA_PTVHistory_Get versus
    /// HA_PTVHistories_Get.
    /// </summary>
    public const string PTVHistoryToDB = "HA_PTVHistory_SetValues";
    public const string PTVHistoryFromDB = "HA_PTVHistory_Get";
    public const string PTVHistoryGetList = "HA_PTVHistories_Get";

    #endregion

    #endregion
  }
  #endregion


}
