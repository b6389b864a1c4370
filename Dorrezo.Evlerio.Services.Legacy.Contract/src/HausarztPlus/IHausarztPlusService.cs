/*
 * Declares the SOAP contract for the HausarztPlus service. It covers audits and accounting of
 * Leistungen, patient participations, blank numbers, text categories, chains and writings, PDF
 * template merging, OBVINOR certificates and documents, Arriba consultations and medication
 * lookups. Every member except TestFunction is marked WebMethod, and each overloaded C# name has
 * at most one overload without a MessageName, so every operation gets its own name on the wire.
 * The interface extends IDisposable, so whoever holds an implementation releases it through
 * Dispose. The contract itself defines no shared state and no required call order; every operation
 * takes all its input as parameters.
 */
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Xml;
using System.Web.Services.Description;
using System.Security;
using Dorrezo.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.FormDesigner.FormElements;
using System.IO;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus
{  
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    using Leistung = Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung;
    /// <summary>
    /// The binding name and namespace become the binding's name and target namespace in the
    /// generated WSDL. ConformsTo = WsiProfiles.None claims no WS-I Basic Profile conformance, so
    /// no profile check is applied to this binding. Changing the namespace changes the qualified
    /// names existing clients send and expect.
    /// </summary>
    [WebServiceBinding(Name = "HausarztPlusServiceBinding", Namespace = "http://maker.example/p4m", ConformsTo = WsiProfiles.None, EmitConformanceClaims = true)]
    public interface IHausarztPlusService : IDisposable
    {
        /// <summary>
        /// The MessageName equals the method name, so the SOAP operation keeps the C# name.
        /// </summary>
        [WebMethod(MessageName = "SendPatientParticipationToCore")]
        TeilnahmeerklaerungResult SendPatientParticipationToCore(TeilnahmeerklaerungRequest ParticipationReq);

        /// <summary>
        /// This takes only a schein id. It is the single operation here that targets cached audit
        /// results rather than producing new ones through ProcessAudit.
        /// </summary>
        [WebMethod]
        void DeleteCachedAuditResultsForScheinId(long scheinId);

        /// <summary>
        /// ASMX needs a distinct message name for each overload, so the six ProcessAudit overloads
        /// are told apart only by their MessageName suffixes. Renaming a suffix renames the
        /// operation that clients call. This overload audits one Leistung for a cost center and
        /// care provider at referenceDate.
        /// </summary>
        [WebMethod(MessageName = "ProcessAuditLeistung")]
        AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, Leistung leistung, DateTime referenceDate, AccountingType accountingType);

        /// <summary>
        /// This overload takes the schein ids and the Leistung items as two separate arrays rather
        /// than as one combined structure.
        /// </summary>
        [WebMethod(MessageName = "ProcessAuditLeistungen")]
        AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, long[] scheinIds, Leistung[] leistungen, DateTime referenceDate, AccountingType accountingType);
                
        /// <summary>
        /// This audits by Patient. It uses the same cost center, care provider, date and accounting
        /// type parameters as the Leistung overloads.
        /// </summary>
        [WebMethod(MessageName = "ProcessAuditPatient")]
        AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, Patient patient, DateTime referenceDate, AccountingType accountingType);

        /// <summary>
        /// This is the narrowest audit input: only the cost center, the care provider, a date and
        /// an accounting type, with no Leistung, patient or contract.
        /// </summary>
        [WebMethod(MessageName = "ProcessAuditCareProvider")]
        AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, DateTime referenceDate, AccountingType accountingType);

        /// <summary>
        /// The contract is selected by its identifying name as a string, not by an id.
        /// </summary>
        [WebMethod(MessageName = "ProcessAuditContract")]
        AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, string identifyingContractName, DateTime referenceDate, AccountingType accountingType);

        /// <summary>
        /// This is the only audit overload without cost center and care provider ids. It receives
        /// the whole IvSchein and an accounting type, and no reference date.
        /// </summary>
        [WebMethod(MessageName = "ProcessAuditSchein")]
        AuditResultLog[] ProcessAudit(IvSchein schein, AccountingType accountingType);
       
        /// <summary>
        /// The three ProcessAccount overloads differ only in how the Leistungen are given: as full
        /// objects, as an id array, or as a single id. Each returns an Account array, including the
        /// single-id form.
        /// </summary>
        [WebMethod(MessageName = "ProcessAccountLeistungen")]
        Account[] ProcessAccount(long costCenterID, long careProviderID, Leistung[] leistungen, string accountName, DispatchType dispatchType, AccountingType accountingType, string abrechnungsDateiText);
               
        /// <summary>
        /// This matches the Leistungen overload but sends only ids, which keeps the request message
        /// small.
        /// </summary>
        [WebMethod(MessageName = "ProcessAccountLeistungIds")]
        Account[] ProcessAccount(long costCenterID, long careProviderID, long[] leistungIds, string accountName, DispatchType dispatchType, AccountingType accountingType, string abrechnungsDateiText);
        
        /// <summary>
        /// Even for one leistungID the result is an Account array, so callers handle several
        /// accounts for the same call shape.
        /// </summary>
        [WebMethod(MessageName = "ProcessAccountLeistungID")]
        Account[] ProcessAccount(long costCenterID, long careProviderID, long leistungID, string accountName, DispatchType dispatchType, AccountingType accountingType, string abrechnungsDateiText);

        /// <summary>
        /// The two SaveAccount overloads get separate operation names, NoScheinAccess and
        /// CloseScheine. This one takes and returns only the Account.
        /// </summary>
        [WebMethod(MessageName = "SaveAccountNoScheinAccess")]
        Account SaveAccount(Account account);

        /// <summary>
        /// A void WebMethod without a one-way marker still gets a SOAP response, so the caller
        /// waits for completion and receives any fault the implementation raises.
        /// </summary>
        [WebMethod]
        void DeleteAccount(long accountId);

        /// <summary>
        /// Over SOAP the out parameter closedScheine travels back in the response message next to
        /// the returned Account. closeFullyAccountedScheine is the input flag that controls the
        /// closing.
        /// </summary>
        [WebMethod(MessageName = "SaveAccountCloseScheine")]
        Account SaveAccount(Account account, bool closeFullyAccountedScheine, out IvSchein[] closedScheine);

        [WebMethod]
        void DeleteAccountEntries(long scheinId);

        [WebMethod]
        Account[] GetAccountsByFilter(AccountSearchFilter filter);

        [WebMethod]
        void DeAccountByParticipationId(long participationId);
        
        [WebMethod]
        AccountFilterData GetShippingControlFilter(AccountFilterRequest req);

        [WebMethod]
        Account GetAccountByID(long accountID, bool deepRequest);

        [WebMethod]
        Account[] GetAccountsByLeistungID(long leistungID);

        /// <summary>
        /// The two GetAccountingStateForLeistung overloads are separated by MessageName. The second
        /// adds a reference date to the same leistungID.
        /// </summary>
        [WebMethod(MessageName = "AccountingStateByLeistungID")]
        AccountingState GetAccountingStateForLeistung(long leistungID);

        [WebMethod(MessageName = "AccountingStateByLeistungIdAndDate")]
        AccountingState GetAccountingStateForLeistung(long leistungID, DateTime referenceDate);

        /// <summary>
        /// The patient is sent as a full object, and the contract is selected by its identifying
        /// name together with a separate cypher string and a date.
        /// </summary>
        [WebMethod]
        VorEinschreibeLeistungResult DoSendVEL(long costCenterId, long careProviderId, Patient patient, string identifyingName, string cypher, DateTime date);

        [WebMethod]
        ClinicalPictureResponse GetClinicalPicturesOfPatients(ClinicalPicturePatientRequest cppr);

        [WebMethod]
        HpmInformation GetHpmInformation();
        
        [WebMethod]
        string CheckALLG1947();

        [WebMethod]
        ContractParticipationResult GetCareProviderContractParticipations(string vpid, string bsnr);

        [WebMethod]
        bool SetHpmTransmissionPath(HpmTransmissionPath path);

        [WebMethod]
        bool CheckWELDELORConnectivity(bool IsTestUebermittlung);

        [WebMethod]
        bool CheckAccountNameExists(string accountName);

        [WebMethod]
        string ValidateAccountName(string accountName);

        [WebMethod]
        Blankoziffer[] GetBlankoZiffern(BlankoZifferRequest r);

        [WebMethod]
        long BlankoZifferToDB(Blankoziffer cypher);

        [WebMethod]
        void BlankoZifferDelete(long blankoZifferId);

        [WebMethod]
        DeniedContract[] GetDeniedContracts(long patientId, long costCenterId);

        /// <summary>
        /// The nullable return lets the operation answer without a date value at all, instead of
        /// using a sentinel such as DateTime.MinValue.
        /// </summary>
        [WebMethod]
        DateTime? GetFalltrennungsdatum(long patientId, long costCenterId);    

        [WebMethod]
        PatientParticipationDetail[] GetPatientParticipationDetails(PatientParticipationDetailRequest patientParticipationDetailRequest);

        [WebMethod]
        PatientParticipationInfoResponse GetPatientParticipationInfo(PatientParticipationInfoRequest infoRequest);

        /// <summary>
        /// The revision date is passed explicitly, so the UI data returned depends on the date the
        /// caller chooses as well as on the ids and the Schein.
        /// </summary>
        [WebMethod]
        PatientContractUiData GetPatientContractUiData(long patientId, long costCenterId, long careProviderId, Schein schein, DateTime contractRevisionDate);

        [WebMethod]
        long SaveShippingProtocolPrintDocument(Account[] dataToPrint);

        [WebMethod]
        Account[] GetShippingPrintDocumentByID(long cacheID);

        [WebMethod]
        void CreateDeniedContract(DeniedContract deniedContract);

        [WebMethod]
        void DeleteDeniedContract(DeniedContract deniedContract);

        /// <summary>
        /// The participation is identified by id and by ParticipationType. DeletePhrContractEntry
        /// takes exactly these two values to remove an entry.
        /// </summary>
        [WebMethod]
        PatientRecordEntry UpdatePhrContractEntry(long participationId, long costCenterId, long careProviderId, long patientId, string identifyingContractName, DateTime revisionDate, ParticipationStatus status, ParticipationType participationType);

        [WebMethod]
        void DeletePhrContractEntry(long participationId, ParticipationType participationType);

        [WebMethod]
        PatientParticipationWeldelorResponse GetPatientParticipationsFromWeldelor(PatientParticipationWeldelorRequest request);

        [WebMethod]
        bool GetCareProviderVPID(long careproviderId);

        [WebMethod]
        LeistungAdditionalDataResponse GetLeistungAdditionalData(LeistungAdditionalDataRequest leistungAdditionalDataRequest);

        [WebMethod]
        LeistungAdditionalData[] GetLeistungAdditionalAccountingData(Leistung[] leistungen);

        [WebMethod]
        List<ClinicalPictureResponse> GetMultiMorbiInformation(MultiMorbiInformationRequest r);

        [WebMethod]
        AccountingDoctorPatientContactAdvice[] GetAccountingDoctorPatientContactAdvices(AccountingDoctorPatientContactAdviceRequest r);

        [WebMethod]
        AccountingHIBDiagnosisP3Advice[] GetAccountingHIBDiagnosisP3Advices(AccountingHIBDiagnosisP3AdviceRequest r);

        [WebMethod]
        Dorrezo.Evlerio.Beo.Accounting.AccountingPatientFlagAdvice[] GetAccountingPatientFlagAdvices(Dorrezo.Evlerio.Beo.Accounting.AccountingPatientFlagAdviceRequest r);

        [WebMethod]
        string GetAppSetting(string appSettingName);

        /// <summary>
        /// This returns a long array of ids rather than full objects.
        /// </summary>
        [WebMethod]
        long[] CloseAllCompleteAccountedPreQuarterScheine(long costCenterId, long careProviderId, string identifyingName);

        [WebMethod]
        PatientParticipationSendInfo[] SavePatientParticipationSendInfos(PatientParticipationSendInfo[] sendInfos);

        [WebMethod]
        PatientParticipationSendInfo[] GetPatientParticipationSendInfosByFilter(PatientParticipationSendInfoFilter filter);

        [WebMethod]
        string[] GetNotSentPatientParticipationContracts(PatientParticipationSendInfoFilter filter);

        [WebMethod]
        long[] GetCareProviderOfContractParticipations(long costCenterId, string[] contracts);

        [WebMethod]
        bool CheckPatientRecordEntryWasSent(long patientRecordId);

        /// <summary>
        /// Each DETE operation takes a PatientParticipation and returns one. Over SOAP the argument
        /// is serialized by value, so any change the service makes reaches the caller only through
        /// the returned object, not through the instance passed in.
        /// </summary>
        [WebMethod]
        PatientParticipation DETEStartProcess(PatientParticipation pp);

        [WebMethod]
        PatientParticipation DETECancelProcess(PatientParticipation pp);

        [WebMethod]
        PatientParticipation DETEGetProcessState(PatientParticipation pp);

        [WebMethod]
        PatientParticipation DETEGetProcessResult(PatientParticipation pp);

        [WebMethod]
        PatientParticipation DETEProcessSendConfirmation(PatientParticipation pp);

        [WebMethod]
        PatientParticipation DETEProcessResultSendConfirmation(PatientParticipation pp);

        [WebMethod]
        PatientParticipation DETEGetSpecimenCopy(PatientParticipation pp);

        [WebMethod]
        PatientParticipation DETESetSpecimenCopyPassword(PatientParticipation pp);

        /// <summary>
        /// This is the only DETE operation with an extra parameter, entryText, sent alongside the
        /// participation.
        /// </summary>
        [WebMethod]
        PatientParticipation DETESendParticipation(PatientParticipation pp, string entryText);

        [WebMethod]
        void InsertArribaData(Dorrezo.Evlerio.Beo.Arriba.ArribaData arribaData);

        /// <summary>
        /// ArribaConsultationState and ArribaConsultationReceipt take the same four ids and names
        /// as this start call, plus a konsultationId string.
        /// </summary>
        [WebMethod]
        ArribaConsultationResult ArribaStartConsultation(long ccId, long cpId, long patId, string identifyingName);

        [WebMethod]
        ArribaConsultationStateResult ArribaConsultationState(long ccId, long cpId, long patId, string identifyingName, string konsultationId);

        [WebMethod]
        ArribaConsultationReceiptResult ArribaConsultationReceipt(long ccId, long cpId, long patId, string identifyingName, string konsultationId);

        [WebMethod]
        ControllableAid IsControllableAid(string positionNumber);

        [WebMethod]
        FormSet GetFormData(long phrRecordId);

        [WebMethod]
        bool UpdateDynformRowEntry(long rowId, bool printed);

        [WebMethod]
        Account[] SendUnsentPrescriptions(long costCenterId, long[] careProviderId, string[] contracts);

        [WebMethod]
        CodingAssistanceDiagnosis[] GetCodingAssistanceDiagnosis(string baseDiagnosisCode, string region);

        [WebMethod]
        CodingAssistanceUrgentDiagnosis GetCodingAssistanceUrgentDiagnosis(string Diagnosis, string region);

        [WebMethod]
        bool CheckSuspectedDiagnosis(long patientId, string diagnosisCode, DateTime date);

        /// <summary>
        /// Get, Insert and Remove share the key identifyingName, patientId and pcn, and Get reports
        /// presence as a bool. The high-prescription remove also adds costCenterId, while its
        /// insert takes a whole entry object.
        /// </summary>
        [WebMethod]
        bool GetPatientPcnAutIdem(string identifyingName, long patientId, string pcn);

        [WebMethod]
        void InsertPatientPcnAutIdem(string identifyingName, long patientId, string pcn);

        [WebMethod]
        void RemovePatientPcnAutIdem(string identifyingName, long patientId, string pcn);

        [WebMethod]
        void InsertPatientPcnAtcForHighPrescription(PcnAtcForHighPrescriptionDosage entry);

        [WebMethod]
        void RemovePatientPcnAtcForHighPrescription(long costCenterId, string identifyingName, long patientId, string pcn);

        [WebMethod]
        PcnAtcForHighPrescriptionResult GetPatientPcnAtcForHighPrescription(PcnAtcForHighPrescriptionRequest r);

        [WebMethod]
        long GetPatientIllnessTime(long patientId, DateTime startAt);

        /// <summary>
        /// Text categories, text data, patient writings and text chains follow one pattern: ToDB
        /// returns the saved object, FromDB loads by id, Delete takes an id, and a request object
        /// filters the list.
        /// </summary>
        [WebMethod]
        TextCategory TextCategoryToDB(TextCategory tc);

        /// <summary>
        /// withTextData chooses whether the category is loaded with its text data or without it.
        /// </summary>
        [WebMethod]
        TextCategory TextCategoryFromDB(long textCategoryId, bool withTextData);

        [WebMethod]
        void TextCategoryDelete(long textCategoryId);

        [WebMethod]
        TextCategory[] GetTextCategoryList(TextCategoryRequest tcr);

        [WebMethod]
        TextData TextDataToDB(TextData td);

        [WebMethod]
        TextData TextDataFromDB(long textDataId);

        [WebMethod]
        void TextDataDelete(long textDataId);

        [WebMethod]
        TextData[] GetTextDataList(TextDataRequest tdr);

        [WebMethod]
        PatientWriting PatientWritingToDB(PatientWriting v);

        [WebMethod]
        PatientWriting PatientWritingFromDB(long patientWritingId);

        [WebMethod]
        void PatientWritingDelete(long patientWritingId);

        /// <summary>
        /// Unlike PatientWritingDelete, this also takes a SystemEntryType alongside the writing id.
        /// </summary>
        [WebMethod]
        void PatientWritingAndPhrDelete(long patientWritingId, SystemEntryType set);

        /// <summary>
        /// The XmlSerializer encodes byte arrays as base64 text, so both the input PDF and the
        /// merged result grow by about a third on the wire.
        /// </summary>
        [WebMethod]
        byte[] MergePDFWithTemplateByType(byte[] input, TemplateType tt, long costCenterId, long careProviderId, string defaultTemplateName);

        /// <summary>
        /// Only the overload with a second template file carries MessageName
        /// MergePDFwithTemplatePDFAddFile. The other keeps the method name as its operation name,
        /// so no further overload may omit MessageName.
        /// </summary>
        [WebMethod(MessageName = "MergePDFwithTemplatePDFAddFile")]
        bool MergePDFwithTemplatePDF(Stream inputPDF, string templatePDFFilename, string templatePDFFilename2, Stream outputPDF);

        [WebMethod]
        bool MergePDFwithTemplatePDF(Stream inputPDF, string templatePDFFilename, Stream outputPDF);

        /// <summary>
        /// followingPages and asPoint are plain flags. The result is the System.Drawing Margins
        /// type, serialized by its public members.
        /// </summary>
        [WebMethod]
        System.Drawing.Printing.Margins GetMarginsFromType(TemplateType tt, long costCenterId, long careProviderId, bool followingPages, bool asPoint);

        [WebMethod]
        System.Drawing.Printing.Margins GetMarginsFromFile(string fileName, bool asPoint);

        [WebMethod]
        TemplateFile[] GetCareProviderTemplateFiles(TextType textType, long costCenterId, long careProviderId);

        [WebMethod]
        TextChain TextChainToDB(TextChain v);

        /// <summary>
        /// withEntries chooses whether the chain's entries are loaded together with the chain.
        /// </summary>
        [WebMethod]
        TextChain TextChainFromDB(long textChainId, bool withEntries);

        [WebMethod]
        void TextChainDelete(long textChainId);

        [WebMethod]
        TextChain[] GetTextChainList(TextChainRequest tcr);

        [WebMethod]
        TextChainEntry TextChainEntryToDB(TextChainEntry v);

        [WebMethod]
        TextChainEntry TextChainEntryFromDB(long textChainEntryId);

        [WebMethod]
        void TextChainEntryDelete(long textChainEntryId);

        [WebMethod]
        TextChainEntry[] GetTextChainEntryList(TextChainEntryRequest r);

        [WebMethod]
        PatientParticipantResponse GetProvidedPatientParticipantInfo(PatientParticipantRequest ppr);

        [WebMethod]
        PatientParticipantResponse GetPatientParticipantInfo(PatientParticipantRequest ppr);

        /// <summary>
        /// The PTV history operations store and return PatientParticipantResponse objects directly,
        /// the same type returned by the participant info queries above.
        /// </summary>
        [WebMethod]
        PatientParticipantResponse PTVHistoryToDB(PatientParticipantResponse v);

        [WebMethod]
        PatientParticipantResponse PTVHistoryFromDB(long Id);

        [WebMethod]
        List<PatientParticipantResponse> PTVHistoryGetList(PatientParticipantRequest r);

        [WebMethod]
        OBVINORCertificate CertificateToDB(OBVINORCertificate v);

        /// <summary>
        /// This returns an array even though it takes an id, so zero or several certificates can
        /// match an id and partyId pair.
        /// </summary>
        [WebMethod]
        OBVINORCertificate[] CertificateFromDB(long id, long partyId);

        [WebMethod]
        OBVINORDocument DocumentToDB(OBVINORDocument v);

        [WebMethod]
        OBVINORDocument[] DocumentFromDB(Dorrezo.Evlerio.Beo.Analyses.DailyListRequest req);

        [WebMethod]
        OBVINORImportedDocument ImportedDocumentToDB(OBVINORImportedDocument v);

        [WebMethod]
        OBVINORImportedDocument[] ImportedDocumentFromDB(Dorrezo.Evlerio.Beo.Analyses.DailyListRequest req);

        /// <summary>
        /// This uses the same parameter list as GetOBVINORCertificateDetails, including the old
        /// certificate bytes and old password used when creating a new one.
        /// </summary>
        [WebMethod]
        OBVINORCertificate CreateCareProviderOBVINORCertificate(long ccId, long cpId, string passWord, string code, byte[] oldCertificate, string oldPassWord);

        /// <summary>
        /// The cost center certificate is built from a care provider certificate and password
        /// passed as bytes and a string.
        /// </summary>
        [WebMethod]
        OBVINORCertificate CreateCostCenterOBVINORCertificate(long ccId, long cpId, byte[] cpCertificate, string cpPassword);

        [WebMethod]
        OBVINORCheckPatient CheckOBVINORPatientParticipation(long ccId, long cpId, long patId, string patientInsuranceNumber, string identifyingName);

        [WebMethod]
        void SetOBVINORParticipation(long patientId, bool isOBVINOR, DateTime? checkDate);

        [WebMethod]
        OBVINORCertificateInfo[] GetOBVINORCertificateState(long ccId, long cpId);

        [WebMethod]
        OBVINORCertificateInfo GetOBVINORCertificateDetails(long ccId, long cpId, string passWord, string code, byte[] oldCertificate, string oldPassWord);

        /// <summary>
        /// testRun runs through most OBVINOR document operations, from signing, creating and
        /// sending to state updates and lookups, and is passed on every call.
        /// </summary>
        [WebMethod]
        OBVINORDocument SignatureCDADocument(long ccId, long cpId, long patId, byte[] certificate, string password, OBVINORDocument cdaDocument, bool testRun);

        [WebMethod]
        OBVINORDocument CreateAUPDF(long ccId, long cpId, OBVINORDocument cdaDocument, bool healthInsurance, bool patient, bool employer, bool testRun);

        [WebMethod]
        OBVINORNetworkingSearchResult[] SearchOBVINORNetworking(OBVINORNetworkingSearchRequest sr);

        [WebMethod]
        OBVINORNetworkingSearchResult[] SearchOBVINORRecipientGroups(OBVINORNetworkingSearchRequest sr);

        [WebMethod]
        OBVINORDocument SendDocument(long ccId, long cpId, OBVINORDocument cdaDocument, bool testRun);

        [WebMethod]
        OBVINORDocument[] UpdateOBVINORDocumentStates(long ccId, long cpId, bool testRun);

        /// <summary>
        /// This has the same parameters as CheckForNewOBVINORDocuments plus getAll, which returns
        /// documents instead of a bool.
        /// </summary>
        [WebMethod]
        OBVINORDocument[] GetNewOBVINORDocuments(long ccId, long cpId, long patientId, string memberShipId, bool testRun, bool getAll);

        [WebMethod]
        bool CheckForNewOBVINORDocuments(long ccId, long cpId, long patientId, string memberShipId, bool testRun);

        [WebMethod]
        OBVINORCertificateInfo GetDocumentSignatureDetails(long ccId, long cpId, OBVINORDocument obvinorDoc);

        [WebMethod]
        OBVINORDocument GetPdfFromCDAXML(long ccId, long cpId, OBVINORDocument cdaDocument);

        [WebMethod]
        OBVINORDocument ValidateEinweisungsBrief(long ccId, long cpId, OBVINORDocument cdaDocument);

        /// <summary>
        /// ValidateeAU takes a raw XmlDocument, which is sent as an untyped XML fragment instead of
        /// an OBVINORDocument.
        /// </summary>
        [WebMethod]
        OBVINORDocument ValidateeAU(long ccId, long cpId, XmlDocument document);

        /// <summary>
        /// All three medication operations take the same MedicationInformationRequest type and
        /// differ only in their result types.
        /// </summary>
        [WebMethod]
        ArzneimittelInformationenResult LiefereArzneimittelInformationen(MedicationInformationRequest req);

        [WebMethod]
        ArzneimittelListeResult LiefereArzneimittelListe(MedicationInformationRequest req);

        [WebMethod]
        SubstitutionenResult LiefereSubstitutionen(MedicationInformationRequest req);

        /// <summary>
        /// Unlike every other member here, this carries no WebMethod attribute.
        /// </summary>
        void TestFunction();
    }
}
