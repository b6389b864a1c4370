using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.PatientManagement.SmartObjects;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients {
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    [System.Web.Services.WebServiceBindingAttribute(Name = "PatientManagementServiceBinding", Namespace = "http://dorrezo.de/p4m", ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    public interface IPatientManagementService : System.IDisposable {
        [System.Web.Services.WebMethodAttribute()]
        Patient[] GetPatientList();

        [System.Web.Services.WebMethodAttribute()]
        Patient CreateNewPatient(Patient patient);

        [System.Web.Services.WebMethodAttribute()]
        Patient UpdatePatientData(Patient patient);
        [System.Web.Services.WebMethodAttribute()]
        void SetHzVFAPState(Patient patient);
        [System.Web.Services.WebMethodAttribute()]
        Patient UpdatePatientAndKvkData(Patient patient);

        [System.Web.Services.WebMethodAttribute()]
        void DeletePatient(long patientId);

        [System.Web.Services.WebMethodAttribute()]
        KVK[] FindKvk(System.Nullable<long> kvkID, long costCenterId, string name, string firstName, string birthDate, string ik, string vknr, string memberID, int mode);

        [System.Web.Services.WebMethodAttribute()]
        string[] FindSubVkNrIk(string VkNr);

        [System.Web.Services.WebMethodAttribute()]
        System.Data.DataSet FindAlternativePatientData(string altName, string altFirstName, string altAddress, string altAddressCode, string altCity, string altZipCode, int mode);

        [System.Web.Services.WebMethodAttribute()]
        Patient[] FindPatient(Int64 costCenterId, System.Nullable<Int64> patientId, string patientName, string firstName, string address, System.Nullable<DateTime> lastSeen, System.Nullable<DateTime> patientSince, string country, string city, string zipCode, string emailPrivate, string birthDate, int mode, string versichertenID = null);

        [System.Web.Services.WebMethodAttribute()]
        System.Data.DataSet FindPatientDSLong(long costCenterId, System.Nullable<long> patientId, string patientName, string firstName, string address, System.Nullable<System.DateTime> lastSeen, System.Nullable<System.DateTime> patientSince, string country, string city, string zipCode, string emailPrivate, string birthDate, int mode);

        [System.Web.Services.WebMethodAttribute()]
        System.Data.DataSet FindPatientDS(long costCenterId, string columnList, string searchExpression);

        [System.Web.Services.WebMethodAttribute()]
        System.Data.DataSet FindPatientPaging(SearchParameter[] Parameters);

        [System.Web.Services.WebMethodAttribute()]
        System.Data.DataSet FindContactPaging(SearchParameter[] Parameters);

        [System.Web.Services.WebMethodAttribute()]
        string GetWaitingRoomChecksum();

        [System.Web.Services.WebMethodAttribute()]
        PatientWaitingRoomDetail GetPatientWREntriesCount(PatientWaitingRoomDetail details);

        [System.Web.Services.WebMethodAttribute()]
        bool FindZipCode(string zipCode);

        [System.Web.Services.WebMethodAttribute()]
        Patient GetPatientByID(long patientID);

        [System.Web.Services.WebMethodAttribute()]
        Patient GetFullPatientByID(long patientID);

        [System.Web.Services.WebMethodAttribute()]
        Relation[] GetRelations(long patientID);

        [System.Web.Services.WebMethodAttribute()]
        Employment[] GetEmployments(long patientID);

        [System.Web.Services.WebMethodAttribute()]
        TreatmentRelation[] GetTreatmentRelations(long patientID);

        [System.Web.Services.WebMethodAttribute()]
        Patient[] GetPatientsByExternalKey(long costCenterId, string externalPatientKey);

        [System.Web.Services.WebMethodAttribute()]
        void CreateExternalPatientKey(long patientID, ExternalPatientKey externalPatientKey, long? CostCenterID);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteExternalPatientKey(long patientID, ExternalPatientKey externalPatientKey, long? CostCenterID);

        [System.Web.Services.WebMethodAttribute()]
        void CreateExternalPatientKeyIfNecessary(Patient patientToUse, bool ignoreCostCenter);

        [System.Web.Services.WebMethodAttribute()]
        void FillUpExternalPatientKeys(long CostCenterId, bool ignoreCostCenter);

        [System.Web.Services.WebMethodAttribute()]
        GenderDef GetGenderFromFirstName(string firstName);

        [System.Web.Services.WebMethodAttribute()]
        PatientData GetCompletePatient(long patientId, long costCenterId);

        [System.Web.Services.WebMethodAttribute()]
        Patient InsertPatientAndKvk(Patient patient);

        [System.Web.Services.WebMethodAttribute()]
        void SavePatientCareProvider(PatientCareProvider patientCareProvider);
        [System.Web.Services.WebMethodAttribute()]
        PatientCareProvider[] GetPatientCareProviderList(long userId);

        [System.Web.Services.WebMethodAttribute()]
        Int64[] GetPatientIdListByCostCenter(long costCenterId);

        [System.Web.Services.WebMethodAttribute()]
        Exemption[] GetPatientExemptions(long patientId, DateTime date);

        [System.Web.Services.WebMethodAttribute()]
        PatientFormulars GetPatientFormulars(PatientFormularsRequest r);

        [System.Web.Services.WebMethodAttribute()]
        EntryType[] GetPatientFormularEntryTypes(PatientFormularsRequest r);


        [System.Web.Services.WebMethodAttribute()]
        int[] GetPatientUsedColors();


        [System.Web.Services.WebMethodAttribute()]
        Recall RecallToDB(Recall recall);

        [System.Web.Services.WebMethodAttribute()]
        Recall RecallFromDB(long recallId);

        [System.Web.Services.WebMethodAttribute()]
        RecallResponse RecallGetList(RecallRequest r);

        [System.Web.Services.WebMethodAttribute()]
        void RecallDelete(long recallId);

        [System.Web.Services.WebMethodAttribute()]
        RecallResponse RecallPatientState(long patientId);


        [System.Web.Services.WebMethodAttribute()]
        PatientClusterResponse PatientClusterGetList(PatientClusterRequest r);


        [System.Web.Services.WebMethodAttribute()]
        PatientEasyForm PatientEasyFormToDB(PatientEasyForm patientEasyForm);

        [System.Web.Services.WebMethodAttribute()]
        PatientEasyForm PatientEasyFormFromDB(long easyFormId);

        [System.Web.Services.WebMethodAttribute()]
        PatientEasyFormResponse PatientEasyFormGetList(PatientEasyFormRequest r);

        [System.Web.Services.WebMethodAttribute()]
        void PatientEasyFormDelete(long easyFormId);


        [System.Web.Services.WebMethodAttribute()]
        PatientFlag PatientFlagToDB(PatientFlag patientFlag);

        [System.Web.Services.WebMethodAttribute()]
        PatientFlag PatientFlagFromDB(long patientFlagId);

        [System.Web.Services.WebMethodAttribute()]
        PatientFlagResponse PatientFlagGetList(PatientFlagRequest r);

        [System.Web.Services.WebMethodAttribute()]
        void PatientFlagDelete(long patientFlagId, string name);

        [System.Web.Services.WebMethodAttribute()]
        PatientHint PatientHintToDB(PatientHint patientHint);

        [System.Web.Services.WebMethodAttribute()]
        PatientHint PatientHintFromDB(long id);

        [System.Web.Services.WebMethodAttribute()]
        PatientHintResponse PatientHintGetList(PatientHintRequest r);

        [System.Web.Services.WebMethodAttribute()]
        void PatientHintDelete(long id);



        [System.Web.Services.WebMethodAttribute()]
        XRayBookEntry XRayBookEntryToDB(XRayBookEntry v);

        [System.Web.Services.WebMethodAttribute()]
        XRayBookEntry XRayBookEntryFromDB(long id);

        [System.Web.Services.WebMethodAttribute()]
        XRayBookEntryResponse XRayBookEntryGetList(XRayBookEntryRequest r);

        [System.Web.Services.WebMethodAttribute()]
        void XRayBookEntryDelete(long id);


        [System.Web.Services.WebMethodAttribute()]
        BVBLHMPrescription BVBLHMPrescriptionToDB(BVBLHMPrescription v);

        [System.Web.Services.WebMethodAttribute()]
        BVBLHMPrescription BVBLHMPrescriptionFromDB(long id);

        [System.Web.Services.WebMethodAttribute()]
        BVBLHMPrescriptionResponse BVBLHMPrescriptionGetList(BVBLHMPrescriptionRequest r);

        [System.Web.Services.WebMethodAttribute()]
        void BVBLHMPrescriptionDelete(long id);

        [System.Web.Services.WebMethodAttribute()]
        Cave GetCave(long patientId);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteCave(long patientID);

        [System.Web.Services.WebMethodAttribute()]
        long CreateCave(Cave cave);

        [System.Web.Services.WebMethodAttribute()]
        PatientData GetPatientDetailInformations(long patientId);

        [System.Web.Services.WebMethodAttribute()]
        EmploymentState SaveEmploymentState(EmploymentState state);

        [System.Web.Services.WebMethodAttribute()]
        EmploymentState GetEmploymentStateOfPatient(long patientId);

        [System.Web.Services.WebMethodAttribute()]
        PatientMergeStatus MergeSubtables(long OldPatientId, long NewPatientId);

        [System.Web.Services.WebMethodAttribute()]
        PatientMergeStatus MergeScheine(long OldScheinId, long NewScheinId);

        [System.Web.Services.WebMethodAttribute()]
        PatientMergeStatus MergePatientTable(long OldPatientId, long NewPatientId);

        [System.Web.Services.WebMethodAttribute()]
        PatientMergeStatus MergeKVKsSameIK(long OldKVKId, long NewKVKId, System.Nullable<System.DateTime> ValidUntilDate);

        [System.Web.Services.WebMethodAttribute()]
        PatientMergeStatus MergeKVKsDifferentIKs(long OldKVKId, long NewKVKId, System.Nullable<System.DateTime> BlockDate);

        [System.Web.Services.WebMethodAttribute()]
        bool MovePatientToOtherCostCenter(long CostCenterIdOld, long CostCenterIdNew, long PatientId);

        [System.Web.Services.WebMethodAttribute()]
        ConnectorConfiguration GetConnectorConfigurationByID(long ID);

        [System.Web.Services.WebMethodAttribute()]
        ConnectorConfiguration[] GetAllConnectorConfigurations();

        [System.Web.Services.WebMethodAttribute()]
        ConnectorContext GetConnectorContextByID(long ID);

        [System.Web.Services.WebMethodAttribute()]
        ConnectorContext[] GetAllConnectorContexts();

        [System.Web.Services.WebMethodAttribute()]
        ConnectorConfigProfile GetConnectorConfigurationProfileByID(long ID);

        [System.Web.Services.WebMethodAttribute()]
        ConnectorConfigProfile[] GetAllConnectorConfigurationProfiles();

        [System.Web.Services.WebMethodAttribute()]
        void DeleteConnectorConfiguration(long ID);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteConnectorContext(long ID);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteConnectorConfigurationProfile(long ID);

        [System.Web.Services.WebMethodAttribute()]
        long SaveConnectorConfiguration(ConnectorConfiguration config);

        [System.Web.Services.WebMethodAttribute()]
        long SaveConnectorContext(ConnectorContext context);

        [System.Web.Services.WebMethodAttribute()]
        long SaveConnectorConfigurationProfile(ConnectorConfigProfile profile);

        [System.Web.Services.WebMethodAttribute()]
        eGKVSDMData[] GetPruefungsnachweiseForInsuranceNumber(string MembershipID, DateTime DateInQuarter);

        [System.Web.Services.WebMethodAttribute()]
        List<SignedDocumentDTO> GetSignedDocuments(long signedDocumentId, long? DynFormsRowId = null, long? KIMMailId = null, string DocumentIdentifier = null);

        [System.Web.Services.WebMethodAttribute()]
        long SaveSignedDocument(SignedDocumentDTO saveDocDTO);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteSignedDocument(long SignedDocumentId);

        [System.Web.Services.WebMethodAttribute()]
        KIMAccountCardRelation[] Get_AllCardRelations_ForKIMAccount(long KIMAccountID, bool IsPraxisAccount);

        [System.Web.Services.WebMethodAttribute()]
        KIMAccountCardRelation[] Get_AllCardRelations_ForCard(string CARDICCSN);

        [System.Web.Services.WebMethodAttribute()]
        long SaveKIMAccountCardRelation(KIMAccountCardRelation kacRelation);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteKIMAccountCardRelation(long ID);

        [System.Web.Services.WebMethodAttribute()]
        ComfortSignatureConfiguration GetComfortSignatureConfigurationForHBA(string HBA_ICCSN);

        [System.Web.Services.WebMethodAttribute()]
        long SaveComfortSignatureConfiguration(ComfortSignatureConfiguration config);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteComfortSignatureConfiguration(long ID);

        [System.Web.Services.WebMethodAttribute()]
        ComfortSignatureLogEntry[] GetAllComfortSignatureLogEntries();

        [System.Web.Services.WebMethodAttribute()]
        ComfortSignatureLogEntry[] GetComfortSignatureLogEntriesByFilter(long? ComfortSignatureLogID = null, string HBA_ICCSN = null, SignedDocumentType documentType = SignedDocumentType.notset);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteComfortSignatureLogEntry(long ID);

        [System.Web.Services.WebMethodAttribute()]
        DigMusResult DigMusGetList(DigMusRequest req);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InsertKVKCompletedEventHandler(object sender, InsertKVKCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void InsertPatientAndKvkCompletedEventHandler(object sender, InsertPatientAndKvkCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void MatchPatientsWithKVKCompletedEventHandler(object sender, MatchPatientsWithKVKCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void MergeKVKsDifferentIKsCompletedEventHandler(object sender, MergeKVKsDifferentIKsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void MergeKVKsSameIKCompletedEventHandler(object sender, MergeKVKsSameIKCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void MergePatientTableCompletedEventHandler(object sender, MergePatientTableCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void MergeScheineCompletedEventHandler(object sender, MergeScheineCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void MergeSubtablesCompletedEventHandler(object sender, MergeSubtablesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void MovePatientBetweenWRsCompletedEventHandler(object sender, MovePatientBetweenWRsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void MovePatientToOtherCostCenterCompletedEventHandler(object sender, MovePatientToOtherCostCenterCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PatientClusterGetListCompletedEventHandler(object sender, PatientClusterGetListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PatientEasyFormDeleteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PatientEasyFormFromDBCompletedEventHandler(object sender, PatientEasyFormFromDBCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PatientEasyFormGetListCompletedEventHandler(object sender, PatientEasyFormGetListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PatientEasyFormToDBCompletedEventHandler(object sender, PatientEasyFormToDBCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PatientFlagDeleteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PatientFlagFromDBCompletedEventHandler(object sender, PatientFlagFromDBCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PatientFlagGetListCompletedEventHandler(object sender, PatientFlagGetListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PatientFlagToDBCompletedEventHandler(object sender, PatientFlagToDBCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PatientHintDeleteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PatientHintFromDBCompletedEventHandler(object sender, PatientHintFromDBCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PatientHintGetListCompletedEventHandler(object sender, PatientHintGetListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PatientHintToDBCompletedEventHandler(object sender, PatientHintToDBCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void RecallDeleteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void RecallFromDBCompletedEventHandler(object sender, RecallFromDBCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void RecallGetListCompletedEventHandler(object sender, RecallGetListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void RecallPatientStateCompletedEventHandler(object sender, RecallPatientStateCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void RecallToDBCompletedEventHandler(object sender, RecallToDBCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void RemovePatientContactAssocCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void RemovePatientFromWaitingRoomCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void ReplaceContactForPatientCompletedEventHandler(object sender, ReplaceContactForPatientCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SaveComfortSignatureConfigurationCompletedEventHandler(object sender, SaveComfortSignatureConfigurationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SaveConnectorConfigurationCompletedEventHandler(object sender, SaveConnectorConfigurationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SaveConnectorConfigurationProfileCompletedEventHandler(object sender, SaveConnectorConfigurationProfileCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SaveConnectorContextCompletedEventHandler(object sender, SaveConnectorContextCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SaveEmploymentStateCompletedEventHandler(object sender, SaveEmploymentStateCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SaveKIMAccountCardRelationOperationCompletedEventHandler(object sender, SaveKIMAccountCardRelationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SavePatientCareProviderCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SaveSignedDocumentCompletedEventHandler(object sender, SaveSignedDocumentCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SetHzVFAPStateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateContactCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateKVKCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void UpdatePatientAndKvkDataCompletedEventHandler(object sender, UpdatePatientAndKvkDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void UpdatePatientDataCompletedEventHandler(object sender, UpdatePatientDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdatePatientLinkCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdatePriorityCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateSortingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void XRayBookEntryDeleteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void XRayBookEntryFromDBCompletedEventHandler(object sender, XRayBookEntryFromDBCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void XRayBookEntryGetListCompletedEventHandler(object sender, XRayBookEntryGetListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void XRayBookEntryToDBCompletedEventHandler(object sender, XRayBookEntryToDBCompletedEventArgs e);
}
