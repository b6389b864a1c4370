/*
 * Declares the communication back end of a SOAP web service as a disposable interface. It covers
 * stored accounts and systems plus exchanges with an external health record. The account and
 * system management calls take plain ids. UpdateEhrAccount and every export, import, login,
 * record, authorization, emergency dataset and registration call first take a WorkplaceSetting and
 * report through an OperationContainer or TransferOperationContainer. Extra results come back as
 * out parameters, which become further parts of the response message.
 */
using System;
using System.Web.Services;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Communication.Data;
using WsiProfiles = System.Web.Services.WsiProfiles;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Communication
{
    using Medication = Dorrezo.Communication.Data.Medication;
    [System.Web.Services.WebServiceBindingAttribute(Name="CommunicationBackendServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface ICommunicationBackendService : IDisposable {
        
        [System.Web.Services.WebMethodAttribute()]
        void SaveEhrAccount(EhrAccount ea);
        
        [System.Web.Services.WebMethodAttribute()]
        EhrAccount GetEhrAccount(long partyId, int systemId);
        
        [System.Web.Services.WebMethodAttribute()]
        EhrAccount[] GetEhrAccountList(long partyId);
        
        /// <summary>
        /// The other account lookups pair the party id with a system id, but this one takes a
        /// system group id, the same key that GetEhrSystemList filters by.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        EhrAccount GetActiveEhrAccount(long partyId, int systemGroupId);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteEhrAccount(long partyId, int systemId);
        
        /// <summary>
        /// Updating an account takes the workplace setting and reports through an
        /// OperationContainer, whereas SaveEhrAccount takes only the account and returns nothing.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        OperationContainer UpdateEhrAccount(WorkplaceSetting wp, EhrAccount ea);
        
        [System.Web.Services.WebMethodAttribute()]
        void AddEhrSystem(EhrSystem es);
        
        [System.Web.Services.WebMethodAttribute()]
        void UpdateEhrSystem(EhrSystem es);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteEhrSystem(int systemId);
        
        [System.Web.Services.WebMethodAttribute()]
        EhrSystem GetEhrSystem(int systemId);
        
        [System.Web.Services.WebMethodAttribute()]
        EhrSystem[] GetEhrSystemList(int systemGroupId);
        
        [System.Web.Services.WebMethodAttribute()]
        TransferOperationContainer ExportNewRecordEntries(WorkplaceSetting wp, long careProviderId, long costCenterID, long patientId, string phrId);
        
        /// <summary>
        /// Unlike ExportNewRecordEntries, this exports only the given entry ids, and any entry
        /// files that were not exported come back through the out array alongside the returned
        /// container.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        TransferOperationContainer ExportRecordEntries(WorkplaceSetting wp, long careProviderId, long costCenterId, long patientId, string phrId, long[] entryId, out EntryFile[] notExportedEntryFiles);
        
        [System.Web.Services.WebMethodAttribute()]
        TransferOperationContainer ExportDocument(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, Document doc);
        
        [System.Web.Services.WebMethodAttribute()]
        TransferOperationContainer ExportDiagnosis(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, Diagnosis diag);
        
        /// <summary>
        /// Medication here resolves to Dorrezo.Communication.Data.Medication through the alias
        /// declared inside the namespace, so the type stays fixed even if an imported namespace
        /// declares another Medication.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        TransferOperationContainer ExportMedication(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, Medication med);
        
        /// <summary>
        /// The entry to import is named by a string id, while ExportRecordEntries uses long entry
        /// ids. The imported Document is handed back through the out parameter.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        TransferOperationContainer ImportDocument(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, string entryId, out Document doc);
        
        [System.Web.Services.WebMethodAttribute()]
        OperationContainer CheckLogin(WorkplaceSetting wp, EhrSystem eh, EhrAccount ea);
        
        [System.Web.Services.WebMethodAttribute()]
        OperationContainer GetPersonList(WorkplaceSetting wp, long careProviderId, HealthRecordQuery query, out Person[] list);

        /// <summary>
        /// Looks up a record by KVK and returns four values as out parameters besides the
        /// container: whether a user mapping exists, whether authorization is granted, the record
        /// id and the record's person.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        OperationContainer GetHealthRecord(WorkplaceSetting wp, long careProviderId, KVK kvk, out bool userMappingExists, out bool authorizationGranted, out string healthRecordId, out Person healthRecordPerson);
        
        [System.Web.Services.WebMethodAttribute()]
        OperationContainer GetGrantedAuthorizations(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, out GrantedAuthorization[] records);
        
        [System.Web.Services.WebMethodAttribute()]
        OperationContainer GetOwnGrantedAuthorization(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, out GrantedAuthorization auth);
        
        /// <summary>
        /// Besides the container, the chosen record identifier is returned as a string out
        /// parameter, the same type as the phrId passed to the other record calls.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        OperationContainer CreateAuthorization(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, bool authorizationByPatient, bool ehcAuthentification, string userName, string password, string medProIdentifier, Authorization auth, out string selectedHealthRecordIdentifier);
        
        [System.Web.Services.WebMethodAttribute()]
        OperationContainer RevokeAuthorization(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, GrantedAuthorization auth);
        
        /// <summary>
        /// Reading, writing and deleting the emergency dataset use the same keys: workplace
        /// setting, care provider, patient and phrId. The dataset is passed in for writing and
        /// returned through an out parameter for reading.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        OperationContainer ReadPhrEmergencyDataset(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, out EmergencyDataSet eds);
        
        [System.Web.Services.WebMethodAttribute()]
        OperationContainer WritePhrEmergencyDataset(WorkplaceSetting wp, long careProviderId, long patientId, string phrId, EmergencyDataSet eds);
        
        [System.Web.Services.WebMethodAttribute()]
        OperationContainer DeletePhrEmergencyDataset(WorkplaceSetting wp, long careProviderId, long patientId, string phrId);
        
        [System.Web.Services.WebMethodAttribute()]
        OperationContainer RegisterProfessional(WorkplaceSetting wp, ProfessionalRegistration reg, out ProfessionalRegistrationResult result);
        
        /// <summary>
        /// Both registration calls return their result through an out parameter, typed to match the
        /// registration kind passed in.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        OperationContainer RegisterNonProfessional(WorkplaceSetting wp, NonProfessionalRegistration reg, out NonProfessionalRegistrationResult result);
    }
}
