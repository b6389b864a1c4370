using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Gdt;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Fxr;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;
using System.Data;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.FormDesigner.FormElements;
using Dorrezo.Evlerio.Client.DocumentView;
namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Contract for patient administration on the client: patients, insurance cards (KVK), caves,
    /// contacts, signing and e-prescription tasks, and patient merges. Callers reach it through the
    /// service layer, so every member here must stay in step with each implementing class.
    /// </summary>
    public interface IPatientManagementService : IService, ICommonService
    {
        #region Events

        /// <summary>
        /// Raised after a patient has changed; ThrowPatientUpdated lets other components raise it
        /// for a patient they changed themselves.
        /// </summary>
        event EventHandler<PatientUpdatedEventArgs> PatientUpdated;

        /// <summary>
        /// Raised for patient flag changes; ThrowPatientFlagUpdated is the matching trigger.
        /// </summary>
        event EventHandler<PatientFlagUpdatedEventArgs> PatientFlagUpdated;

        /// <summary>
        /// Raised for recall changes; ThrowPatientRecallUpdated is the matching trigger.
        /// </summary>
        event EventHandler<PatientRecallUpdatedEventArgs> PatientRecallUpdated;

        /// <summary>
        /// Raised when an insurance card record changes, so views that show card data can refresh.
        /// </summary>
        event EventHandler<KvkUpdatedEventArgs> KvkUpdated;

        #endregion

        #region Prozeduren und Funktionen von Arte PatientManagement

        /// <summary>
        /// Inserts a file that should be attached to the patient.
        /// </summary>
        /// <param name="filePath">Filepath of the File which should be attatched.</param>
        /// <param name="win">The object for the parent window.</param>
        /// <returns>
        /// The number of the attached file, 0 if no patient is selected
        ///  and -1 if file not exsist.
        /// </returns>
        [Obsolete("Pärsistenzschicht!")]
        PatientRecordEntry InsertFileForPatient(string filePath, IWin32Window win);
        /// <summary>
        /// Overload taking several paths and an explicit patient, so the result does not depend on
        /// which patient is currently selected. Like the single-path overload, it is marked
        /// obsolete.
        /// </summary>
        [Obsolete("Persistenzschicht!")]
        PatientRecordEntry InsertFileForPatient(string[] filePath, IWin32Window win, Patient patient);

        /// <summary>
        /// Inserts several files to the database and connects the files with a newly created phr-entry. 
        /// </summary>
        /// <param name="pEntryType">Type of the entry.</param>
        /// <param name="pEntryFiles">The entry files.</param>
        /// <param name="pEntryText">The text (e.g. title) to describe the entry.</param>
        /// <param name="win">The object for the parent window.</param>
        /// <param name="patient">The patient, no ProcessCurrentPatient should use here.</param>
        PatientRecordEntry InsertEntryFilesForPatient(EntryType pEntryType, EntryFile[] pEntryFiles, string pEntryText, IWin32Window win, Patient patient);

        /// <summary>
        /// Inserts several files to the database and connects the files with a newly created 
        /// phr-entry with the given entry date. 
        /// </summary>
        /// <param name="pEntryType">Type of the entry.</param>
        /// <param name="pEntryFiles">The entry files.</param>
        /// <param name="pEntryText">THe text (e.g. title) to descibe the entry.</param>
        /// <param name="win">The object for the parent window.</param>
        /// <param name="patient">The patient, no ProcessCurrentPatient should use here.</param>
        /// <param name="entryDate">The given entry date.</param>
        PatientRecordEntry InsertEntryFilesForPatient(EntryType pEntryType, EntryFile[] pEntryFiles, string pEntryText, IWin32Window win, Patient patient, DateTime entryDate);
        /// <summary>
        /// Adds a new Patient. 
        /// </summary>
        /// <param name="newPatient">The new patient.</param>
        /// <param name="winContext">The window context.</param>
        void AddNewPatient(Patient newPatient, IWin32Window winContext);

        /// <summary>
        /// Finds the patients.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="externalPatientKey">External patient key.</param>
        /// <param name="entryDate">The entry date.</param>
        /// <param name="options">Find patient options.</param>
        /// <param name="procedureType">Type of the procedure.</param>
        /// <param name="gdtInstuction">The GDT instuction.</param>
        /// <param name="winContext">The window of the calling context.</param>
        /// <param name="selectedCareProvider">The care provider selected in this context.</param>
        /// <param name="selectedCareProviderNumber">The care provider identifier.</param>
        /// <param name="selectedCostCenterBsnr">The cost center identifier.</param>
        /// <returns>IList of FoundPatient</returns>
        IList<Patient> FindPatients(
           Patient patient,
           string externalPatientKey,
           DateTime? entryDate,
           FindPatientOptions options,
           ref Gdt.GdtProcedureType procedureType,
           GdtInstruction gdtInstuction,
           IWin32Window winContext,
           out CareProvider selectedCareProvider,
           ref string selectedCareProviderNumber,
           ref string selectedCostCenterBsnr);


        /// <summary>
        /// Find patient persistence layer call
        /// </summary>
        /// <param name="searchString"></param>
        /// <param name="listCC"></param>
        /// <returns></returns>
        IDictionary<string, DataSet> FindPatientsForCostCenters(string searchString, List<long> listCC);

        /// <summary>
        /// Find patient persistence layer call for appointments
        /// </summary>
        /// <param name="searchString"></param>
        /// <returns></returns>
        IDictionary<string, DataSet> FindPatientsForAppointment(string searchString);
        #endregion

        #region Eigene Prozeduren und Funktionen

        /// <summary>
        /// Applies an external patient key to the given patient; the window is the owner for any
        /// dialog shown.
        /// </summary>
        void ApplyExternalPatientKey(string externalPatientKey, Patient patient, IWin32Window winContext);

        /// <summary>
        /// Converts a date string in the card format into another string form. The result is a
        /// string, not a DateTime, so callers still parse it themselves.
        /// </summary>
        string TransformKVDateString(string dateString, IWin32Window winContext);


        /// <summary>
        /// Returns the card valid in the quarter that contains dateInQuarter, so any day of that
        /// quarter gives the same result. The fuzzy flag relaxes the match.
        /// </summary>
        KVK GetKvkForQuarter(long patientID, DateTime dateInQuarter, bool fuzzy, IWin32Window owner);

        /// <summary>
        /// Returns the patient by id.
        /// </summary>
        /// <param name="patientID">The patient id.</param>
        /// <param name="owner">The owner of this call (none for calls without a window).</param>
        /// <returns></returns>
        Patient GetPatientByID(long patientID, IWin32Window owner = null);

        /// <summary>
        /// Returns the kvk by kvkID.
        /// </summary>
        /// <param name="kvkID">The kvk id.</param>
        /// <returns></returns>
        KVK GetKvkByKvkID(long kvkID);

        /// <summary>
        /// Document id for the patient, returned as a string rather than a long.
        /// </summary>
        string GetPatientDocumentId(long patientID);

        /// <summary>
        /// Updates the patient.
        /// </summary>
        /// <param name="patient">The patient.</param>
        void UpdatePatient(Patient patient);

        /// <summary>
        /// Sets the participation state of the patient for the contract program.
        /// </summary>
        void SetHzVFAPState(Patient patient);

        /// <summary>
        /// Checks participation state; forceCheck requests the check even where it might otherwise
        /// be skipped.
        /// </summary>
        void CheckTeilnahmeState(Patient patient, bool forceCheck);

        /// <summary>
        /// Insert, check and update form the card write path; CheckKVKData validates a card before
        /// it is stored.
        /// </summary>
        void InsertKvk(KVK kvk);

        /// <summary>
        /// Validates the card data without saving it.
        /// </summary>
        void CheckKVKData(KVK kvk);

        /// <summary>
        /// Updates an existing card; InsertKvk is used for new ones.
        /// </summary>
        void UpdateKvk(KVK kvk);


        /// <summary>
        /// Deletes a card. The patient id is passed alongside the card id so the deletion is tied
        /// to that patient.
        /// </summary>
        void DeleteKVK(long kvkId, long patientId);

        /// <summary>
        /// Determines whether the specified zip code is valid.
        /// </summary>
        /// <param name="zipCode">The zip code.</param>
        /// <returns>
        /// 	<c>true</c> if the specified zip code is valid; otherwise, <c>false</c>.
        /// </returns>
        [Obsolete("Is now in validatorservice")]
        bool IsValidZipCode(string zipCode);

        /// <summary>
        /// Reads the insurance card from the card terminal. forRealAdmission separates a real
        /// admission from a read for any other purpose.
        /// </summary>
        KVK ReadInsuranceCard(IWin32Window owner, bool forRealAdmission);

        /// <summary>
        /// Signing steps: PrepareSigning builds the request, then the QES or non-QES call signs the
        /// same list of documents.
        /// </summary>
        SignRequestDTO PrepareSigning(List<DocumentToBeSigned> DocumentsToBeSignedList);
        /// <summary>
        /// Qualified electronic signature path.
        /// </summary>
        List<DocumentToBeSigned> SignDocumentsQES(SignRequestDTO p4mSignRequest);
        /// <summary>
        /// Signature path for documents that do not need a qualified signature.
        /// </summary>
        List<DocumentToBeSigned> SignDocuments_NonQES(SignRequestDTO p4mSignRequest);

        /// <summary>
        /// E-prescription task lifecycle: create, then activate with the signed prescription, or
        /// abort using the task id and access code. Every call carries a base64 bearer token and
        /// the user pseudonym.
        /// </summary>
        ERP_TaskResponse Create_eRezeptTask(string bearerTokenAsBase64, string nutzerPseudonym);
        /// <summary>
        /// Activation needs the signed document returned by the signing calls, so signing must
        /// happen before this step.
        /// </summary>
        ERP_TaskResponse Activate_eRezeptTask(string bearerTokenAsBase64, SignedDocumentDTO signedERp, string nutzerPseudonym);
        /// <summary>
        /// Returns whether the task was aborted.
        /// </summary>
        bool Abort_eRezeptTask(string bearerTokenAsBase64, string TaskId, string TaskAccessCode, string nutzerPseudonym);


        /// <summary>
        /// Returns an identity provider token for the given application. The bearer tokens passed
        /// to the task calls above are tokens of this kind.
        /// </summary>
        string GetIDPToken(IdpApplication idpType);

        /// <summary>
        /// Adds certificate expiry dates to connector profiles that lack them; forceUpdate requests
        /// the update even where it would otherwise be skipped.
        /// </summary>
        void AddCertificateExpiryDateToConnecotrProfilesIfNecessary(bool forceUpdate);

        /// <summary>
        /// Creates the cave of the patient.
        /// </summary>
        /// <param name="patient">The patient.</param>
        void CreateCave(Patient patient);

        /// <summary>
        /// Causes this service to initiate a build of all waiting rooms
        /// by sending a message to DORREZO service.
        /// </summary>
        void BuildWaitingRooms();

        /// <summary>
        /// Refresh application waiting rooms.
        /// </summary>
        void RefreshAppWaitingRooms();

        /// <summary>
        /// Emergency contact for the patient.
        /// </summary>
        Contact GetEmergencyContactByPatientID(long patientID, IWin32Window owner);

        /// <summary>
        /// Creates a card for the quarter containing dateInQuarter; readKvk requests reading it
        /// from the terminal.
        /// </summary>
        KVK CreateKvk(Patient patient, bool readKvk, DateTime dateInQuarter, IWin32Window owner);

        /// <summary>
        /// Edits the card in the context of the quarter containing dateInQuarter.
        /// </summary>
        KVK EditKvk(Patient patient, KVK kvk, DateTime dateInQuarter, IWin32Window owner);

        /// <summary>
        /// includeDeleted also returns cards that have been deleted.
        /// </summary>
        List<KVK> GetAllKvkByPatientID(long patientID, bool includeDeleted, IWin32Window owner);

        /// <summary>
        /// Returns a single card for the patient, without a quarter, unlike GetKvkForQuarter.
        /// </summary>
        KVK GetKVKByPatient(long patientId);

        /// <summary>
        /// Quarter-based lookup restricted to one insurance type.
        /// </summary>
        KVK GetKvkForQuarterAndInsuranceType(long patientID, DateTime dateInQuarter, InsuranceTypes type, IWin32Window owner);

        /// <summary>
        /// Derives a gender from a first name.
        /// </summary>
        GenderDef GetGenderFromFirstName(string firstName, IWin32Window owner);

        /// <summary>
        /// Free-text search that returns raw rows as a DataSet.
        /// </summary>
        DataSet SearchPatients(string searchExpression);

        /// <summary>
        /// Forces the patient's icon to refresh.
        /// </summary>
        void ForceIconUpdate(long patientId);
        /// <summary>
        /// Turns user input into the search string used by the find patient search.
        /// </summary>
        string CreateFindPatientSearchString(string searchInput);
        /// <summary>
        /// Tells whether the document belongs to a patient.
        /// </summary>
        bool IsPatientDocument(Document document);
        /// <summary>
        /// These raise the events above for changes made outside this service.
        /// </summary>
        void ThrowPatientUpdated(Patient patient);
        /// <summary>
        /// Raises PatientFlagUpdated.
        /// </summary>
        void ThrowPatientFlagUpdated(PatientFlag patientFlag);
        /// <summary>
        /// Raises PatientRecallUpdated.
        /// </summary>
        void ThrowPatientRecallUpdated(Recall patientRecall);

        #endregion


        #region f5 - Arzt
        /// <summary>
        /// Saves the patient care provider.
        /// </summary>
        /// <param name="patientCareProvider">The patient care provider.</param>
        void SavePatientCareProvider(PatientCareProvider patientCareProvider);

        /// <summary>
        /// Gets the patient care provider.
        /// </summary>
        /// <returns></returns>
        List<PatientCareProvider> GetPatientCareProvider();

        /// <summary>
        /// Checks a participation against the given context type for the named service; owner is
        /// the parent control for any prompt.
        /// </summary>
        bool CheckParticipationContext(PatientParticipation ScheinPatientParticipation, Dorrezo.Evlerio.Beo.HausarztPlus.ParticipationContextType type, string leistungsName, Control owner);

        #endregion

        /// <summary>
        /// Sets the optional GDT fields for the user, optionally through a dialog.
        /// </summary>
        void SetOptionalGdtFieldsForUser(User user, bool displayDialog);

        /// <summary>
        /// Returns whether the user has optional GDT fields.
        /// </summary>
        bool GetOptionalGdtFieldsOfUser(User user);
        /// <summary>
        /// Both methods map an action key to a fixed GDT procedure type, one table for each.
        /// </summary>
        Dorrezo.Evlerio.Client.Services.Gdt.GdtProcedureType GetPcdStaticProcedureType(string actionKey);
        /// <summary>
        /// The same mapping, using the second table.
        /// </summary>
        Dorrezo.Evlerio.Client.Services.Gdt.GdtProcedureType GetHaevStaticProcedureType(string actionKey);

        /// <summary>
        /// Get all data relevant for displaying the Cave
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        Cave GetCave(long patientId);

        /// <summary>
        /// Delete a cave
        /// </summary>
        /// <param name="patientID"></param>
        void DeleteCave(long patientID);

        /// <summary>
        /// Create the Cave for a patient
        /// </summary>
        /// <param name="cave"></param>
        /// <returns></returns>
        long CreateCave(Cave cave);

        /// <summary>
        /// Refreshes the Cave Pregnancy
        /// </summary>
        void RefreshCavePregnancy(Patient patient);

        /// <summary>
        /// Tells whether the private insurance check is active.
        /// </summary>
        bool IsPrivateKVChecked();
        // --------------------------------------------
        // Beschäftigungsverhältnis
        // --------------------------------------------
        EmploymentState SaveEmploymentState(EmploymentState state);
        /// <summary>
        /// Reading and editing employment state go through these calls; SaveEmploymentState returns
        /// the saved state.
        /// </summary>
        EmploymentState GetEmploymentStateOfPatient(long patientId);
        /// <summary>
        /// Returns whether the dialog was confirmed.
        /// </summary>
        bool ShowEmploymentStateDialog(EmploymentState state, long patientId);

        // --------------------------------------------
        // Kontakt
        // --------------------------------------------
        /// <summary>
        /// Clients are able to take use of the patients contact management respectively the operator selection dialog.
        /// </summary>
        /// <param name="ct">ContactType</param>
        /// <returns></returns>
        Contact CreateContact(ContactTypes ct);
        /// <summary>
        /// Returns whether the contact was changed.
        /// </summary>
        bool EditContact(Contact contact, ContactTypes ct);
        /// <summary>
        /// checkForExistance asks the search to check whether the contact already exists. The
        /// patient overloads limit the search to that patient's context.
        /// </summary>
        Contact SearchContact(ContactTypes ct, bool checkForExistance);
        /// <summary>
        /// Searches in the context of the given patient.
        /// </summary>
        Contact SearchContact(Patient patient, ContactTypes ct, bool checkForExistance);
        /// <summary>
        /// Accepts several contact types at once.
        /// </summary>
        Contact SearchContact(Patient patient, List<ContactTypes> cts, bool checkForExistance);
        /// <summary>
        /// Selects a contact of one type for the patient.
        /// </summary>
        Contact SelectContact(Patient patient, ContactTypes ct);
        /// <summary>
        /// Selects a contact matching any of the listed types.
        /// </summary>
        Contact SelectContact(Patient patient, List<ContactTypes> cts);

        // --------------------------------------------
        // Merge 
        // --------------------------------------------
        /// <summary>
        /// Calls the stored procedure 
        /// "patient_merge_old_Patientid_new_Patientid_subtables"
        /// to make the merge process for the tables dealing with
        /// the two given patientIds.
        /// </summary>
        /// <param name="OldPatientId"></param>
        /// <param name="NewPatientId"></param>
        /// <returns></returns>
        PatientMergeStatus MergeSubtables(long OldPatientId, long NewPatientId);

        /// <summary>
        /// Calls the stored procedure 
        /// "patient_merge_scheine_old_scheinid_new_schein_id"
        /// to merge the two given scheinIds
        /// </summary>
        PatientMergeStatus MergeScheine(long OldScheinId, long NewScheinId);

        /// <summary>
        /// Calls the stored procedure 
        /// "patient_merge_table_old_Patientid_new_Patientid"
        /// to merge Patienttable for the two given patientIds. 
        /// </summary>
        PatientMergeStatus MergePatientTable(long OldPatientId, long NewPatientId);

        /// <summary>
        /// Calls the stored procedure
        /// "patient_merge_four_old_kvkid_new_kvkid"
        /// for merge the two given kvkIds subject to their equal IK
        /// The optional parameter ValidUntilDate, if the optional parameter BlockDate
        /// is given and contains a valid value, this parameter has to be the optional
        /// parameter BlockDate minus one day. Otherwise it may be given directly or
        /// set to null.
        /// </summary>
        PatientMergeStatus MergeKVKsSameIK
            (long OldKVKId, long NewKVKId, DateTime? ValidUntilDate);

        /// <summary>
        /// Calls the stored procedure
        /// "patient_merge_two_old_kvkid_new_kvkid"
        /// for merge the two given kvkIds subject to the different IK's
        /// </summary>
        PatientMergeStatus MergeKVKsDifferentIKs
            (long OldKVKId, long NewKVKId, DateTime? BlockDate);
        /// <summary>
        /// Moves the patient from the old cost center to the new one. Returns whether the move
        /// succeeded.
        /// </summary>
        bool MovePatientToOtherCostCenter(long CostCenterIdOld, long CostCenterIdNew, long PatientId);
        /// <summary>
        /// Queries a list using the given request.
        /// </summary>
        DigMusResult DigMusGetList(DigMusRequest req);
    }
}
