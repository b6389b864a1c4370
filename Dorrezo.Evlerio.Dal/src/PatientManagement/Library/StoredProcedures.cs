namespace Dorrezo.Evlerio.Dal.PatientManagement.Library;

/// <summary>
/// Contains all sp names used in the patient management dll.
/// </summary>
public static class StoredProcedures
{
    #region Patient

    /// <summary>
    /// Stored procedure for retrieving a list of all current patients in the database.
    /// </summary>
    public const string PatientList = "patient_list";

    /// <summary>
    /// Gets all patients for a kv with corresponding patient information.
    /// </summary>
    public const string PatientAccountingList = "Patient_KVAccountingList";

    /// <summary>
    /// Creates a new patient in the db.
    /// </summary>
    public const string CreateNewPatient = "create_patient";

    /// <summary>
    /// Deletes the patient.
    /// </summary>
    public const string DeletePatient = "delete_patient";

    /// <summary>
    /// Updates Patient Information
    /// </summary>
    public const string UpdatePatient = "update_patient";

    /// <summary>
    /// Sets the vfap state.
    /// </summary>
    public const string SetHzVFAPState = "PM_SetHzVFAPState";

    /// <summary>
    /// Stored procedure to find patients in database
    /// </summary>
    public const string FindPatient = "find_patient";

    /// <summary>
    /// Stored procedure to find patients in database. For use in PM search.
    /// </summary>
    public const string FindPatientExtended = "sp_FindPatient";

    /// <summary>
    /// Stored procedure to get patients with overview scheins and statuses for a daily view
    /// </summary>
    public const string FindPatientDailyStatistic = "sp_GetDailyStatisticPatients";


    /// <summary>
    /// Stored procedure to get the patient object. If patient does not
    /// exist, a new object will be created
    /// </summary>
    public const string GetPatientByID = "get_patient_by_id";

    /// <summary>
    /// Stored procedure to get the patient object for one specific patientvisit.
    /// Used for observingthe correct discharge date of patient during opened visit.
    /// </summary>
    /// <value>The get patient by ID patient visit.</value>
    public const string GetPatientByIDPatientVisit = "sp_GetScheinByIdPatientVisit";

    /// <summary>
    /// The get full patient data.
    /// </summary>
    public const string GetFullPatientData = "sp_GetFullPatientData";
    

    /// <summary>
    /// retrieves an item from the zip code table for the city and country
    /// </summary>
    public const string FindZipCode = "C_PLZ_FindExistingZipCode";

    /// <summary>
    /// retrieves all items from the zip code table for the city and country
    /// </summary>
    public const string GetAllZipCodes = "C_PLZ_GetAllZipCodes";

    /// <summary>
    /// retrieves the number of (recoverable) WR entries for the given patient id, outside of visits
    /// </summary>
    public const string FindPatientWREntriesCount = "PM_GetPatient_WREsCount";
    
    /// <summary>
    /// Retrieves the patient for a given import data
    /// </summary>
    public const string GetPatientByImportData = "PM_GetPatientByImportData";

    /// <summary>
    /// Retrieves the old VKNRs for a given patient sorted descending by the valid from date
    /// </summary>
    public const string FetchOldVKNRs = "PM_FetchOldVKNRs";

    /// <summary>
    /// Retrieves all IKs for a given VKNR descending by the valid from date
    /// </summary>
    public const string GetAllIKsForVKNR = "PM_GetAllIKsForVKNR";

    /// <summary>
    /// Gets the patient formulars.
    /// </summary>
    public const string GetPatientFormulars = "PM_GetPatientFormulars";

    /// <summary>
    /// Gets the types of the patient formular entries.
    /// </summary>
    public const string GetPatientFormularEntryTypes = "PM_GetPatientFormularEntryTypes";

    /// <summary>
    /// Gets the used colors of the patient formular entries.
    /// </summary>
    public const string GetPatientUsedColors = "PM_GetPatientUsedColors";

    #endregion

    #region Gender

    /// <summary>
    /// Stored procedure to retrieve the enum of the genders
    /// </summary>
    public const string GetGender = "get_gender";

    /// <summary>
    /// Stored procedure for operations with a gender.
    /// </summary>
    public const string SetGender = "set_gender";

    #endregion

    #region Contact

    /// <summary>
    /// Stored procedure for retrieving a list of all contacts.
    /// </summary>
    public const string GetContacts = "get_contacts";

    /// <summary>
    /// Stored procedure for creating a contact.
    /// </summary>
    public const string CreateContact = "create_contact";
    
    /// <summary>
    /// Stored procedure for updating a contact.
    /// </summary>
    public const string UpdateContact = "update_contact";

    /// <summary>
    /// Stored procedure for deleting a contact.
    /// </summary>
    public const string DeleteContact = "delete_contact";

    /// <summary>
    /// Stored procedure for adding a patient contact association.
    /// </summary>
    public const string AddPatientContactAssoc = "add_patient_contact_assoc";

    /// <summary>
    /// Stored procedure for removing a patient contact association.
    /// </summary>
    public const string RemovePatientContactAssoc = "remove_patient_contact_assoc";

    /// <summary>
    /// Stored procedure for retrieving a list of all contact types.
    /// </summary>
    public const string GetContactTypes = "get_contact_types";

    /// <summary>
    /// Stored procedure for retrieving a list of contacts for a value.
    /// </summary>
    public const string GetContactsBy = "get_ContactsBy";

    /// <summary>
    /// Stored procedure for retrieving a list of all emergency contacts for a patient.
    /// </summary>
    public const string GetEmergencyContactByPatientID = "PM_SelectEmergencyContactByPatientID";

    /// <summary>
    /// Stored procedure for retrieving a list of all countries.
    /// </summary>
    public const string GetCountries = "get_Countries";

    /// <summary>
    /// Stored procedure for validating if a contact is used somewhere...
    /// </summary>
    public const string IsContactInUse = "IsContactInUse";

    /// <summary>
    /// Stored Procedure to add a doctor to a grouppraxis. 
    /// Saves all necassary information of the doctor. 
    /// Use with care
    /// </summary>
    public const string GroupPraxisAddDoctor = "GroupPraxis_AddDoctor";

    /// <summary>
    /// Stored Procedure to remove a doctor from a grouppraxis. 
    /// Removes all necassary information of the doctor. 
    /// Use with care
    /// </summary>
    public const string GroupPraxisRemoveDoctor = "GroupPraxis_RemoveDoctor";

    #endregion

    #region KVK

    /// <summary>
    /// Stored procedure for retrieving a list of insurance card data (KVK).
    /// </summary>
    public const string GetKVK = "PM_SelectKvk";

    /// <summary>
    /// Stored procedure for retrieving a list of insurance card data (KVK) for a quarter.
    /// </summary>
    public const string GetKVKForQuarter = "PM_SelectKvkForQuarter";

    /// <summary>
    /// Stored procedure for adding insurance card data (KVK).
    /// </summary>
    public const string InsertKVK = "PM_InsertKvk";

    /// <summary>
    /// Stored procedure for updating a insurance card data (KVK)
    /// </summary>
    public const string UpdateKVK = "PM_UpdateKvk";

    /// <summary>
    /// Stored procedure for deleting a insurance card data (KVK).
    /// </summary>
    public const string DeleteKVK = "PM_DeleteKVK";

    /// <summary>
    /// Stored procecdure for finding a patient by the insured number or the insurance number
    /// </summary>
    public const string FindKVK = "PM_FindKvk";

    /// <summary>
    /// Stored procecdure for finding the iknr and insurance number
    /// </summary>
    public const string FindVkNrIK = "PM_FindSubVkNrIk";

    /// <summary>
    /// Stored procedure for  inserting a new patient with a kvk
    /// </summary>
    public const string InsertNewPatientAndKvk = "PM_CreatePatientAndKvk";

    /// <summary>
    /// Stored procedure for retrieving vsd-meta data for insurance card.
    /// </summary>
    public const string GetVSDMetadataForInsuranceCard = "PM_GetInsuranceCardVSD";

    /// <summary>
    /// Stored procedure for setting vsd-meta data for insurance card.
    /// </summary>
    public const string SetVSDMetadataForInsuranceCard = "PM_SetInsuranceCardVSD";

    /// <summary>
    /// Stored procedure for deleting the vsd meta data of an insurance card.
    /// </summary>
    public const string DeleteVSDMetadataForInsuranceCard = "PM_DeleteInsuranceCardVSDForKVK";


	/// <summary>
	/// Stored procedure for deleting the vsd meta data of an insurance card.
	/// </summary>
	public const string DeleteVSDMetadataByID = "PM_DeleteInsuranceCardVSDByID";

    /// <summary>
    /// Stored Procedure to get an KVKVSD datarow by VNr and validfrom
    /// </summary>
    public const string GetInsuranceCardVSDByVNrAndDate = "PM_GetInsuranceCardVSDByVNrAndDate";    

    #endregion

    #region BankConnection
    /// <summary>
    /// Stored procedure for creating bank connection.
    /// </summary>
    public const string CreateBankConnection = "create_bank_connection";

    /// <summary>
    /// Stored procedure for deleting bank connection.
    /// </summary>
    public const string DeleteBankConnection = "delete_bank_connection";

    /// <summary>
    /// Stored procedure for getting bank connections.
    /// </summary>
    public const string GetBankConnections = "get_bank_connections";

    /// <summary>
    /// Stored procedure for updating bank connection.
    /// </summary>
    public const string UpdateBankConnection = "create_bank_connection";

    #endregion

    #region Cave

    /// <summary>
    /// Stored procedure for creating Cave details.
    /// </summary>
    public const string CreateCave = "create_cave";

    /// <summary>
    /// Stored procedure for deleting Cave details.
    /// </summary>
    public const string DeleteCave = "delete_cave";

    /// <summary>
    /// Stored procedure for getting Cave details.
    /// </summary>
    public const string GetCave = "get_cave";

    /// <summary>
    /// Stored procedure for updating Cave details.
    /// </summary>
    public const string UpdateCave = "create_cave";

    #endregion

    #region Relation

    /// <summary>
    /// Stored procedure for getting family relations.
    /// </summary>
    public const string GetRelations = "get_relations";

    /// <summary>
    /// Stored procedure for creating relation.
    /// </summary>
    public const string CreateRelation = "create_relation";

    #endregion

    #region Employment

    /// <summary>
    /// Stored procedure for creating employment.
    /// </summary>
    public const string CreateEmploment = "create_employment";

    /// <summary>
    /// Stored procedure for getting employments.
    /// </summary>
    public const string GetEmployments = "get_employments";

    #endregion

    #region Root Data

    /// <summary>
    /// Stored procedure for creating root data.
    /// </summary>
    public const string CreateRootData = "create_root_data";

    /// <summary>
    /// Stored Procedure to get sp parameters
    /// </summary>
    public const string GetSPParameters = "get_sp_parameters";

    /// <summary>
    /// Gets treatment types.
    /// </summary>
    public const string GetTreatmentRelations = "get_treatment_relations";

    #endregion

    #region Practice fee

    /// <summary>
    /// Stored procedure for create practice fee.
    /// </summary>
    public const string CreatePracticeFee = "create_practice_fee";

    /// <summary>
    /// Stored procedure for update practice fee.
    /// </summary>
    public const string PracticeFeePaid = "practice_fee_paid";

    #endregion

    #region Appointment
    /// <summary>
    /// Stored procedure for getting appointments for patient
    /// </summary>
    public const string GetAppointments = "sp_GetAppointments";

    /// <summary>
    /// Stored procedure for creating appointment
    /// </summary>
    public const string CreateAppointment = "sp_CreateAppointment";

    /// <summary>
    /// Stored procedure for updating appointment
    /// </summary>
    public const string UpdateAppointment = "sp_UpdateAppointment";

    /// <summary>
    /// Stored procedure for deleting appointment
    /// </summary>
    public const string DeleteAppointment = "sp_DeleteAppointment";
    #endregion

    #region Patients History

    /// <summary>
    /// SP for creating a new patient history entry
    /// </summary>
    public const string CreatePatientHistoryEntry = "sp_CreatePatientHistoryEntry";
    
    /// <summary>
    /// SP for deleting the patient history
    /// </summary>
    public const string DeletePatientHistory = "sp_DeletePatientHistory";

    /// <summary>
    /// SP for retrieving the patient history entries of type and ID
    /// </summary>
    public const string GetPatientHistoryEntries = "sp_GetPatientHistoryEntries";

    /// <summary>
    /// SP for retrieving the dates of the last patient history entries
    /// </summary>
    public const string GetLastPatientHistoryEntryDates = "sp_GetLastPatientHistoryEntryDates";

    #endregion

    #region ExternalPatientKey

    /// <summary>
    /// SP for creating a new external patient key
    /// </summary>
    public const string CreateExternalPatientKey = "sp_CreateExternalPatientKey";

    /// <summary>
    /// SP for deleting an external patient key
    /// </summary>
    public const string DeleteExternalPatientKey = "sp_DeleteExternalPatientKey";

    /// <summary>
    /// SP for getting all patients for an external patient key
    /// </summary>
    public const string GetPatientsByExternalPatientKey = "sp_GetPatientsByExternalPatientKey";
    
    /// <summary>
    /// SP for creating a external patient key if necessary
    /// </summary>
    public const string CreateExternalPatientKeyIfNecessary = "PM_CreateExternalPatientKeyIfNecessary";
    
    /// <summary>
    /// Fills up the external patient keys from the translation table.
    /// </summary>
    public const string FillUpExternalPatientKeys = "PM_FillUpExternalPatientKeys";
    
    #endregion

    #region PatientLink

    /// <summary>
    /// SP for creating a new patient link entry
    /// </summary>
    public const string CreatePatientLink = "sp_CreatePatientLink";

    /// <summary>
    /// SP for deleting the patient link entry
    /// </summary>
    public const string DeletePatientLink = "sp_DeletePatientLink";

    /// <summary>
    /// SP for updating the patient link entry
    /// </summary>
    public const string UpdatePatientLink = "sp_UpdatePatientLink";

    /// <summary>
    /// SP for retrieving the patient link entries of type and ID
    /// </summary>
    public const string GetPatientLinks = "sp_GetPatientLinks";

    #endregion

    #region Patient Exemption

    /// <summary>
    /// SP for setting the patient exemption for a bestellschien
    /// </summary>
    public const string SetPatientExemption = "PM_SetPatientExemption";

    /// <summary>
    /// SP for creating the patient exemption for a bestellschien
    /// </summary>
    public const string CreatePatientExemption = "PM_CreatePatientExemption";

    /// <summary>
    /// SP for updating the patient exemption for a quarter
    /// </summary>
    public const string UpdatePatientExemption = "PM_UpdatePatientExemption";

    /// <summary>
    /// SP for getting the valid patient exemptions for a quarter
    /// </summary>
    public const string GetExemptionsForPatientAndQuarter = "PM_GetExemptionsForPatientAndQuarter";

    #endregion

    #region PersonContactData

    /// <summary>
    /// SP for Saving the PersonContactDaten
    /// </summary>
    public const string SaveContactDataOfParty = "PM_SaveContactDataOfParty";

    /// <summary>
    /// SP for getting the PersonContactDaten by PartyID
    /// </summary>
    public const string GetContactDataByPartyID = "UsrMan_GetContactDataByGroup";

    /// <summary>
    /// SP for deleting the PersonContactDaten by PartyID
    /// </summary>
    public const string DeleteContactDataOfParty = "PM_DeleteContactDataOfParty";

    #endregion

    #region Patient Extensions

    /// <summary>
    /// Writes Recall-values to the database
    /// </summary>
    public const string RecallToDB = "Recall_SetValues";

    /// <summary>
    /// Reads Recall-values from the database
    /// </summary>
    public const string RecallFromDB = "Recall_Get";

    /// <summary>
    /// Deletes a Recall in the database
    /// </summary>
    public const string RecallDelete = "Recall_Delete";

    /// <summary>
    /// Reads all Recalls-values from the database
    /// </summary>
    public const string RecallsGet = "Recalls_Get";

    /// <summary>
    /// Reads all Recalls-values of the patient with patientid from the database
    /// </summary>
    public const string RecallsPatientHas = "Recalls_PatientHas";
    #endregion

    #region Patient Clusters

    /// <summary>
    /// Reads Clusters from the database
    /// </summary>
    public const string PatientClustersGet = "PatientClusters_Get";

    #endregion

    #region Patient EasyForm

    /// <summary>
    /// Writes EasyForm-values to the database
    /// </summary>
    public const string PatientEasyFormToDB = "PatientEasyForm_SetValues";

    /// <summary>
    /// Reads EasyForm-values from the database
    /// </summary>
    public const string PatientEasyFormFromDB = "PatientEasyForm_Get";

    /// <summary>
    /// Deletes a EasyForm in the database
    /// </summary>
    public const string PatientEasyFormDelete = "PatientEasyForm_Delete";

    /// <summary>
    /// Reads all EasyForms of the patient with patientid from the database
    /// </summary>
    public const string PatientEasyFormsGet = "PatientEasyForms_Get";

    #endregion

    #region PatientFlag

    /// <summary>
    /// Writes Flag-values to the database
    /// </summary>
    public const string PatientFlagToDB = "PatientFlag_SetValues";

    /// <summary>
    /// Reads Flag-values from the database
    /// </summary>
    public const string PatientFlagFromDB = "PatientFlag_Get";

    /// <summary>
    /// Deletes a Flag in the database
    /// </summary>
    public const string PatientFlagDelete = "PatientFlag_Delete";

    /// <summary>
    /// Reads all Flags of the patient with patientid from the database
    /// </summary>
    public const string PatientFlagsGet = "PatientFlags_Get";

    #endregion

    #region PatientHint

    /// <summary>
    /// Writes PatientHint-values to the database
    /// </summary>
    public const string PatientHintToDB = "PatientHint_SetValues";

    /// <summary>
    /// Reads PatientHint-values from the database
    /// </summary>
    public const string PatientHintFromDB = "PatientHint_Get";

    /// <summary>
    /// Deletes a PatientHint in the database
    /// </summary>
    public const string PatientHintDelete = "PatientHint_Delete";

    /// <summary>
    /// Reads all PatientHints of the patient with patientid from the database
    /// </summary>
    public const string PatientHintsGet = "PatientHints_Get";

    #endregion

    #region XRayBookEntry

    /// <summary>
    /// Writes XRayBookEntry-values to the database
    /// </summary>
    public const string XRayBookEntryToDB = "XRayBookEntry_SetValues";

    /// <summary>
    /// Reads XRayBookEntry-values from the database
    /// </summary>
    public const string XRayBookEntryFromDB = "XRayBookEntry_Get";

    /// <summary>
    /// Deletes a XRayBookEntry in the database
    /// </summary>
    public const string XRayBookEntryDelete = "XRayBookEntry_Delete";



    /// <summary>
    /// Reads all XRayBookEntries of the patient with patientid from the database
    /// </summary>
    public const string XRayBookEntriesGet = "XRayBookEntries_Get";

    #endregion

    #region BVBLHMPrescription

    /// <summary>
    /// Writes BVBLHMPrescription-values to the database
    /// </summary>
    public const string BVBLHMPrescriptionToDB = "BVBLHMPrescription_SetValues";

    /// <summary>
    /// Reads BVBLHMPrescription-values from the database
    /// </summary>
    public const string BVBLHMPrescriptionFromDB = "BVBLHMPrescription_Get";

    /// <summary>
    /// Deletes a BVBLHMPrescription in the database
    /// </summary>
    public const string BVBLHMPrescriptionDelete = "BVBLHMPrescription_Delete";



    /// <summary>
    /// Reads all BVBLHMPrescriptions of the patient with patientid from the database
    /// </summary>
    public const string BVBLHMPrescriptionsGet = "BVBLHMPrescriptions_Get";

    #endregion

    /// <summary>
    /// Stored Procedure to merge patient subtables in bulk
    /// </summary>
    public const string MergeSubtables = "PM_MergeSubtables";

    /// <summary>
    /// Stored Procedure to create merged data in the patient table
    /// </summary>
    public const string MergePatientTable = "PM_MergePatientTable";

    /// <summary>
    /// Stored Procedure to merge scheine from merge list
    /// </summary>
    public const string MergeScheine = "PM_MergeScheine";

    /// <summary>
    /// Stored Procedure to merge insurancecards from merge list when IK is the same (merge + delete)
    /// </summary>
    public const string MergeInsurancecardsSameIK = "PM_MergeInsurancecardsSameIK";

    /// <summary>
    /// Stored Procedure to merge insurancecards from merge list with different iks
    /// </summary>
    public const string MergeInsurancecardsDifferentIKs = "PM_MergeInsurancecardsDifferentIKs";

    /// <summary>
    /// Stored Procedure to mover a patient to another costcenter completely
    /// </summary>
    public const string MovePatientToOtherCostCenter = "PM_MovePatientToOtherCostCenter";


    /// <summary>
	/// Reads DigMus-values from the database
	/// </summary>
	public const string DigMusFromDB = "DigMus_Get"; 
}
