namespace Dorrezo.Evlerio.Client.Services
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Dorrezo.Common.DataContainer;
    using Dorrezo.Evlerio.Beo.ContractManagement;
    using Dorrezo.Evlerio.Beo.Sdkv;
    using Dorrezo.Common.Services;
    using Dorrezo.Evlerio.Security;
    using Beo.ScheinManagement;
    using Beo.PatientManagement;
    using Beo.HausarztPlus;
    using Win;
    using Beo.Leistungsvergabe;
    using Client.DocumentView;

    /// <summary>
    /// Service to organize schein management
    /// </summary>
    public interface IScheinManagementService : IService, ICommonService
    {
        #region Events

        /// <summary>
        /// Occured, when a new Schein has been inserted into the system
        /// </summary>
        event EventHandler<ScheinAddedEventArgs> ScheinAdded;

        /// <summary>
        /// Occured when the current Schien has changed
        /// </summary>
        event EventHandler<CurrentScheinChangedEventArgs> CurrentScheinChanged;

        /// <summary>
        /// Occured when a Schein has been updated
        /// </summary>
        event EventHandler<ScheinUpdatedEventArgs> ScheinUpdated;

        /// <summary>
        /// Occured when a Schein has been deleted
        /// </summary>
        event EventHandler<ScheinDeletedEventArgs> ScheinDeleted;

        /// <summary>
        /// Occured when a Schein has been reactivated
        /// </summary>
        event EventHandler<ScheinReactivatedEventArgs> ScheinReactivated;

        /// <summary>
        /// Occured when a Schein has been reused for reaccounting
        /// </summary>
        event EventHandler<ScheinResetForReaccountingEventArgs> ScheinResetForReaccounting;

        /// <summary>
        /// Occured when Scheine has been accounted
        /// </summary>
        event EventHandler<ScheineAccountedEventArgs> ScheineAccounted;

        /// <summary>
        /// triggered after the variant invoice recipient for a patient has been deleted
        /// </summary>
        event EventHandler<VariantInvoiceRecipientChangedEventArgs> VariantInvoiceRecipientDeleted;

        /// <summary>
        /// triggered after a variant invoice recipient used by a patient has been updated
        /// </summary>
        event EventHandler<VariantInvoiceRecipientChangedEventArgs> VariantInvoiceRecipientUpdated;

        /// <summary>
        /// triggered after a variant receipient for a patient has been inserted
        /// </summary>
        event EventHandler<VariantInvoiceRecipientChangedEventArgs> VariantInvoiceRecipientInserted;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the current Schein
        /// </summary>
        Schein CurrentSchein
        {
            // Read-only here, so callers cannot replace the current Schein through this contract.
            // To react when it changes, subscribe to CurrentScheinChanged, which
            // ThrowCurrentScheinChanged raises for a patient with the new and former Schein ids.
            get;
        }


        /// <summary>
        /// The current Schein by patient's Id
        /// </summary>
        PatientIdIndexedSchein CurrentScheinByPatientID
        {
            // Read-only counterpart of CurrentSchein, keyed by patient id.
            get;
        }

        /// <summary>
        /// Gets the current selected CostCenter
        /// </summary>
        CostCenter CurrentCostCenter
        {
            // Read-only. GetNonAccountedScheineByPatientID does not filter by cost center, so
            // callers that need only this cost center must filter its result against this value
            // themselves.
            get;
        }

        /// <summary>
        /// Key der Schienvenwaltungs Page im DocumentView
        /// </summary>
        string ScheinManagementSubViewDefaultKey { get; }

        /// <summary>
        /// Title der Schienvenwaltungs Page im DocumentView
        /// </summary>
        string ScheinManagementSubViewCaption { get; }

        #endregion

        // ========================== old logic from locator only prob - start

        /// <summary>
        /// Gets all non accounted Scheine for the selected Patient. Caution: This doesn´t filter for the selected CostCenter
        /// </summary>
        /// <param name="patientId">The selected Patient</param>
        /// <param name="owner">Parent Window for messages.</param>
        /// <returns>All non accounted Scheine for the selected Patient</returns>
        List<Schein> GetNonAccountedScheineByPatientID(long patientId, IWin32Window owner);

        /// <summary>
        /// Fetches the current Schein of the patient
        /// </summary>
        /// <param name="patientId">The identifier of the patient</param>
        /// <param name="owner">Parent Window for messages.</param>
        /// <returns>The current Schein of the patient; null if no Schein can be found</returns>
        List<Schein> GetCurrentScheinByPatientId(long patientId, IWin32Window owner);

        /// <summary>
        /// Fetches a Schein by the id of a PatientVisit
        /// </summary>
        /// <param name="patientVisitId">The selected PatientVisit</param>
        /// <param name="owner">Parent Window for messages.</param>
        /// <returns></returns>
        Schein GetScheinByIdPatientVisit(long patientVisitId, IWin32Window owner);

        // ========================== old logic from locator only prob - end

        /// <summary>
        /// Inserts a new Schein
        /// </summary>
        /// <param name="schein">The Schein with the data to insert</param>
        /// <param name="owner">Parent Window for messages.</param>
        /// <returns>Returns the ID of the created Schein</returns>
        long InsertSchein(Schein schein, IWin32Window owner);

        /// <summary>
        /// Fetches a form to create a new Schein.
        /// </summary>
        /// <param name="schein">The initial Schein data; optional - pass null if you don´t have a Schein to initialize with</param>
        /// <param name="kvk">The KVK to use for this Schein</param>
        /// <param name="patient">The patient the Form is needed for; optional - you can pass null</param>
        /// <param name="falltrennung">The date of Falltrennung; optional - you can pass null in case this form is not due for a Falltrennung.</param>
        /// <returns>Returns a form to create a new Schein.</returns>
        Form GetCreateNewScheinForm(Schein schein, KVK kvk, Patient patient, DateTime? falltrennung = null);

        /// <summary>
        /// Fetches a form to create a new Schein.
        /// </summary>
        /// <param name="scheinType">The initial ScheinType - Does not set SelectedType!</param>
        /// <param name="kvk">The insurance to use for initializing some default data</param>
        /// <returns>Returns a form to create a new Schein.</returns>
        Form GetCreateNewScheinForm(ScheinType scheinType, KVK kvk);

        /// <summary>
        /// Fetches a form to create a new Schein.
        /// </summary>
        /// <param name="scheinType">The initial ScheinType - Does not set SelectedType!</param>
        /// <param name="kvkID">The selected insurance to use for initializing some default data</param>
        /// <param name="patientID">The patient the Form is needed for; optional - you can pass null</param>
        /// <returns>Returns a form to create a new Schein.</returns>
        Form GetCreateNewScheinForm(ScheinType scheinType, long kvkID, long patientID);

		/// <summary>
		/// Fetches a form to create a new Schein.
		/// </summary>
		/// <param name="scheinType">The initial ScheinType - Does not set SelectedType!</param>
		/// <param name="kvk">The insurance to use for initializing some default data</param>
		/// <param name="patient">The patient the Form is needed for; optional - you can pass null</param>
		/// <returns>Returns a form to create a new Schein.</returns>
		Form GetCreateNewScheinForm(ScheinType scheinType, KVK kvk, Patient patient);

        /// <summary>
        /// Checks the FA participation state before a Schein is created
        /// </summary>
        bool CheckBeforeScheinForFATeilnahmeStatus();

        /// <summary>
        /// Creates a new Schein of the given type
        /// </summary>
        Schein CreateNewSchein(ScheinType scheinType);

        /// <summary>
        /// Fetches a form to edit the given Schein
        /// </summary>
        Form GetEditScheinForm(Schein schein);

        /// <summary>
        /// Fetches a form to edit the Schein with the given id
        /// </summary>
        Form GetEditScheinForm(long scheinID);

        /// <summary>
        /// Fetches a form to edit the given Schein with the given KVK and patient
        /// </summary>
        Form GetEditScheinForm(Schein schein, KVK kvk, Patient patient);

        /// <summary>
        /// Fetches a form to edit the given Schein for the given patient
        /// </summary>
        Form GetEditScheinForm(Schein schein, Patient patient);
        
        /// <summary>
        /// Extracts the values from the schein from a form that has been retrieved from the client
        /// </summary>
        /// <param name="form">The form containing the necessary (schein edit) controls</param>
        /// <returns>a schein with the values from a new schein form</returns>
        Schein ExtractScheinFromForm(Form form);

        /// <summary>
        /// Checks whether the Schein complies with the rules
        /// </summary>
        List<ErrorMessage> CheckRuleComplianceOfSchein(Schein scheinToCheck, KVK kvk);

        /// <summary>
        /// Updates the Schein
        /// </summary>
        void UpdateSchein(Schein schein);

        /// <summary>
        /// Updates the Schein together with its audit result logs
        /// </summary>
        void UpdateSchein(Schein schein, IList<AuditResultLog> auditResultLogs);

        /// <summary>
        /// Invokes the update notification for the Schein
        /// </summary>
        void InvokeUpdated(Schein schein, IList<AuditResultLog> auditResultLogs);

        /// <summary>
        /// Checks whether a Falltrennung is required after reading a KVK
        /// </summary>
        Dictionary<long, Schein> CheckFalltrennungRequired(KVK oldKvk, KVK justReadKvk, Ktab? ktab, out bool kvkAccounted, out DateTime date);

        /// <summary>
        /// Gets the quarter of the given date
        /// </summary>
        int GetQuarter(DateTime dateTimeToConvert);

        /// <summary>
        /// Gets the current quarter
        /// </summary>
        int GetCurrentQuarter();

        /// <summary>
        /// Processes a Falltrennung for the given Scheine
        /// </summary>
        ICollection<Schein> ProcessFalltrennung(ICollection<Schein> scheine, DateTime date);

        /// <summary>
        /// Processes a Falltrennung for the given Schein
        /// </summary>
        Schein ProcessFalltrennung(Schein schein, DateTime date);

        /// <summary>
        /// Fetches a Schein by its id
        /// </summary>
        Schein GetScheinByID(long scheinID);

        /// <summary>
        /// Checks whether the quarter contains the date
        /// </summary>
        bool CheckQuarterContainsDate(int quarter, DateTime dateTime);

        /// <summary>
        /// Gets the first date of the quarter
        /// </summary>
        DateTime GetFirstDateOfQuarter(int quarter);

        /// <summary>
        /// Gets the last date of the quarter
        /// </summary>
        DateTime GetLastDataOfQuarter(int quarter);

        /// <summary>
        /// Gets the valid values of field 4106
        /// </summary>
        List<Ktab> GetFK4106ValidValues(DateTime? FK4109, string FK4113, string FK3116, DateTime dateInQuarter, string ik, IWin32Window owner);

        /// <summary>
        /// Gets the valid values of field 4106
        /// </summary>
        List<Ktab> GetFK4106ValidValues(DateTime? FK4109, int DmpKennzeichen, int BesonderePersonengruppe, string FK3116, DateTime dateInQuarter, string ik, IWin32Window owner);

        /// <summary>
        /// Gets the valid values of field 4239
        /// </summary>
        List<ScheinUntergruppe> GetFK4239ValidValues(ScheinType scheinType, string kvBereich, DateTime dateInQuarter);

        /// <summary>
        /// Gets the valid values of field 4122
        /// </summary>
        List<AbrechnungsGebiet> GetFK4122ValidValues(ScheinType scheinType, ScheinUntergruppe scheinSubType, string kvBereich, DateTime dateInQuarter);

        /// <summary>
        /// Gets the Scheine of a patient by type and date
        /// </summary>
        List<Schein> GetScheineByPatientID(long patientID, int scheinType, DateTime date);

        /// <summary>
        /// Gets the Scheine of a patient by type
        /// </summary>
        List<Schein> GetScheineByPatientID(long patientID, int scheinType);

        /// <summary>
        /// Gets the Scheine of a patient
        /// </summary>
        List<Schein> GetScheineByPatientID(long patientID);

        /// <summary>
        /// Gets the Scheine of a patient
        /// </summary>
        List<Schein> GetScheineByPatientID(long patientID, bool deleted, ScheinDataToLoad sdtl = ScheinDataToLoad.All);

        /// <summary>
        /// Checks whether the patient has a Schein of the given type at the given date
        /// </summary>
        bool GetPatientHasScheinOf(long patientID, DateTime date, ScheinType st);

        /// <summary>
        /// Gets the schein management sub view for a patient
        /// </summary>
        SubView GetScheinManagementSubView(long patientId);

        /// <summary>
        /// Gets the schein management sub view for a patient
        /// </summary>
        SubView GetScheinManagementSubView(Patient patient);

        /// <summary>
        /// Gets the value of field 4101 for the date
        /// </summary>
        int GetFK4101Value(DateTime dateTimeToConvert);

        /// <summary>
        /// Gets the selection description of the Schein
        /// </summary>
        string GetScheinSelectionDescriptionFromSchein(Schein schein);

        /// <summary>
        /// Raises the CurrentScheinChanged event
        /// </summary>
        void ThrowCurrentScheinChanged(long patientID, long? scheinID, long? formerScheinID);

        /// <summary>
        /// Raises the CurrentScheinChanged event
        /// </summary>
        void ThrowCurrentScheinChanged(long patientID, Schein schein, long? formerScheinID);

        /// <summary>
        /// Raises the ScheinUpdated event
        /// </summary>
        void ThrowScheinUpdated(long scheinId);

        /// <summary>
        /// Raises the ScheinUpdated event
        /// </summary>
        void ThrowScheinUpdated(long scheinId, IList<AuditResultLog> auditResultLogs);

        /// <summary>
        /// Raises the accounted notification for the Schein
        /// </summary>
        void ThrowScheinAccounted(long scheinId);

        /// <summary>
        /// Deletes the Schein
        /// </summary>
        void DeleteSchein(long scheinId, IWin32Window owner);

        /// <summary>
        /// Reactivates the Schein
        /// </summary>
        void ReactivateSchein(long scheinId, IWin32Window owner);

        /// <summary>
        /// Checks whether the Schein has diagnoses and Leistungen
        /// </summary>
        List<ErrorMessage> CheckScheinHasDiagnosesAndLeistungen(long scheinId, IWin32Window owner);

        /// <summary>
        /// Moves the content of a Schein to another Schein
        /// </summary>
        void MoveScheinContentToSchein(long sourceScheinID, long destinationScheinID);

        /// <summary>
        /// Creates a form to create a new Schein
        /// </summary>
        Form CreateNewScheinForm(Patient patient, string message, EventHandler<ScheinTypeChangedEventArgs> scheinTypeChangedHandler, ScheinType? initialScheinType, DateTime falltrennung, IWin32Window owner, bool accountedExists);

        /// <summary>
        /// Creates a form to create a new Schein
        /// </summary>
        Form CreateNewScheinForm(Patient patient, string message, DateTime falltrennung, IWin32Window owner, bool accountedExists);

        /// <summary>
        /// Processes the correction of the given Scheine
        /// </summary>
        void ProcessCorrection(Dictionary<long, Schein> scheineToProcess, Ktab ktab);

        /// <summary>
        /// Checks all rules of the Schein asynchronously
        /// </summary>
        void CheckCompleteRulesOfScheinAsync(Schein scheinToCheck, Control receiver, EventHandler<ScheinRuleCheckCompletedEventArgs> callback);

        /// <summary>
        /// Checks all rules of the Schein synchronously
        /// </summary>
        List<ErrorMessage> CheckCompleteRulesOfScheinSynchronously(Schein scheinToCheck, IWin32Window owner);

        /// <summary>
        /// Creates a Schein selection for the patient
        /// </summary>
        ComboBox CreateNewScheinSelection(long patientID);

        /// <summary>
        /// Creates a Schein selection for the patient with the given Scheine
        /// </summary>
        ComboBox CreateNewScheinSelection(long patientId, List<Schein> scheine);

        /// <summary>
        /// Gets the number of displayed Scheine of the patient
        /// </summary>
        int GetDisplayedScheineCount(long patientID);

        /// <summary>
        /// Checks whether a Schein can be created for the KVK
        /// </summary>
        List<ErrorMessage> CheckScheinIsCreatableModal(KVK kvk, bool showErrorsModal);

        /// <summary>
        /// Gets the text of the displayed Scheine of the patient
        /// </summary>
        string GetDisplayedScheineText(long patientId);

        /// <summary>
        /// Gets the non accounted Scheine of the patient for the quarter
        /// </summary>
        List<Schein> GetNonAccountedScheineForQuarter(long patientId, DateTime dateInQuarter, IWin32Window owner);

        /// <summary>
        /// Gets the non accounted Scheine of the list for the quarter
        /// </summary>
        List<Schein> GetNonAccountedScheineForQuarter(List<Schein> scheine, DateTime dateInQuarter);

        /// <summary>
        /// Creates a communication Schein
        /// </summary>
        Schein CreateCommunicationSchein(KVK kvk, long costCenterId, bool checkAllScheine, IWin32Window owner);

        /// <summary>
        /// Checks whether the patient has a communication Schein
        /// </summary>
        bool HasPatientCommunicationSchein(long patientId, long costCenterId, IWin32Window owner);

        /// <summary>
        /// Gets all active insurance holders of the patient
        /// </summary>
        List<InsuranceHolder> GetAllActivInsuranceHolderOfPatient(long patientId, IWin32Window owner);

        /// <summary>
        /// Creates an edit control for a variant invoice recipient
        /// </summary>
        BeoEditControl<VariantInvoiceRecipient> CreateVariantInvoiceRecipientEditControl(VariantInvoiceRecipient variantInvoiceReceiptData);

        /// <summary>
        /// Creates an edit control for a variant invoice recipient of the patient
        /// </summary>
        BeoEditControl<VariantInvoiceRecipient> CreateVariantInvoiceRecipientEditControl(long patientID);

        /// <summary>
        /// Creates an edit control for a variant invoice recipient of the patient and Schein
        /// </summary>
        BeoEditControl<VariantInvoiceRecipient> CreateVariantInvoiceRecipientEditControl(long patientID, long scheinID);

        /// <summary>
        /// Gets the default variant invoice recipient of the patient
        /// </summary>
        VariantInvoiceRecipient GetDefaultVariantInvoiceRecipientByPatientID(long patientID, IWin32Window owner);

        /// <summary>
        /// Gets the variant invoice recipient of the Schein
        /// </summary>
        VariantInvoiceRecipient GetVariantInvoiceReceipientByScheinID(long scheinID, IWin32Window owner);

        /// <summary>
        /// Updates the variant invoice recipient
        /// </summary>
        void UpdateVariantInvoiceRecipient(VariantInvoiceRecipient recipient, IWin32Window owner);

        /// <summary>
        /// Deletes the variant invoice recipient
        /// </summary>
        void DeleteVariantInvoiveRecipient(long recipientID, IWin32Window owner);

        /// <summary>
        /// Inserts the variant invoice recipient
        /// </summary>
        void InsertVariantInvoiceRecipient(VariantInvoiceRecipient recipient, IWin32Window owner);

        /// <summary>
        /// Gets the variant invoice recipient by its id
        /// </summary>
        VariantInvoiceRecipient GetVariantInvoiceRecipientByID(long recipientID, IWin32Window owner);

        /// <summary>
        /// Generates the IV Scheine for the patient
        /// </summary>
        List<IvSchein> GenerateIvScheineForPatient(long patientId, KVK kvk, Ktab? ktab, IWin32Window owner);

        /// <summary>
        /// Generates the IV Scheine for a new patient participation
        /// </summary>
        List<IvSchein> GenerateIvScheineForNewPatientParticipation(PatientParticipation patientParticipation, long kvkId, bool careProviderSwap, Ktab? ktab, IWin32Window owner, out IvSchein generatedSchein);

        /// <summary>
        /// Gets the IV Scheine of the patient participation
        /// </summary>
        List<IvSchein> GetIvScheineOfPatientParticipation(PatientParticipation patientParticipation, IWin32Window owner, ScheinDataToLoad sdtl = ScheinDataToLoad.All);

        /// <summary>
        /// Gets the IV Scheine of the patient participation
        /// </summary>
        List<IvSchein> GetIvScheineOfPatientParticipation(PatientParticipation patientParticipation, bool withAccounted, IWin32Window owner, ScheinDataToLoad sdtl = ScheinDataToLoad.All);

        /// <summary>
        /// Gets the IV Scheine of the patient for the quarter
        /// </summary>
        List<IvSchein> GetIvScheineOfPatientAndQuarter(long patientId, DateTime dateInQuarter, bool withAccounted, IWin32Window owner, ScheinDataToLoad sdtl = ScheinDataToLoad.All);

        /// <summary>
        /// Generates the IV Scheine after a Falltrennung
        /// </summary>
        void GenerateIvScheineAfterFalltrennung(Patient patient, ICollection<Schein> scheine, Ktab? newKtab, IWin32Window owner);

        /// <summary>
        /// Gets the insurance holder of the Schein
        /// </summary>
        InsuranceHolder GetInsuranceHolderOfSchein(long scheinId, IWin32Window owner);

        /// <summary>
        /// Sets the IV EBM rule check option of the user
        /// </summary>
        void SetIvEbmRuleCheckOptionForUser(User user, bool option);

        /// <summary>
        /// Gets the IV EBM rule check option of the user
        /// </summary>
        bool GetIvEbmRuleCheckOptionOfUser(User user);

        /// <summary>
        /// Gets the Schein auto closing visibility of the user
        /// </summary>
        bool GetScheinAutoClosingVisibilityForUser(User user);

        /// <summary>
        /// Sets the Schein auto closing visibility of the user
        /// </summary>
        void SetScheinAutoClosingVisibilityForUser(User user, bool option);

        /// <summary>
        /// Converts the Ktab to a string
        /// </summary>
        string KtabToString(Ktab ktab);

        /// <summary>
        /// Blocks the IV Schein after a patient participation has been cancelled
        /// </summary>
        void BlockIvScheinAfterPatientParticipationCancellation(PatientParticipation patientParticipation, DateTime cancellationDate, IWin32Window owner);

        /// <summary>
        /// Deletes the IV Schein after a patient participation has been deleted
        /// </summary>
        List<long> DeleteIvScheinAfterPatientParticipationDeletion(PatientParticipation patientParticipation, IWin32Window owner);

        /// <summary>
        /// Reactivates the IV Schein after a patient participation cancellation
        /// </summary>
        void ReactivateIvScheinAfterPatientParticipationCancellation(PatientParticipation patientParticipation, DateTime cancellationDate, IWin32Window owner);

        /// <summary>
        /// Checks all rules of the IV Schein
        /// </summary>
        List<ErrorMessage> CheckCompleteRulesOfIvSchein(IvSchein schein, IWin32Window owner);

        /// <summary>
        /// Checks all rules of the IV Schein
        /// </summary>
        List<ErrorMessage> CheckCompleteRulesOfIvSchein(IvSchein schein, IList<AuditResultLog> auditResultLogs, IWin32Window owner);

        /// <summary>
        /// Checks all rules of the IV Schein
        /// </summary>
        List<ErrorMessage> CheckCompleteRulesOfIvSchein(IvSchein schein, IList<AuditResultLog> auditResultLogs, List<Leistung> leistungen, IWin32Window owner);

        /// <summary>
        /// Checks all rules of the IV Schein asynchronously
        /// </summary>
        void CheckCompleteRulesOfIvScheinAsync(IvSchein schein, Control receiver, EventHandler<ScheinRuleCheckCompletedEventArgs> callback);

        /// <summary>
        /// Checks whether the IK is valid for the Scheine and the new KVK
        /// </summary>
        bool IsValidHeavgIk(ICollection<Schein> scheine, KVK newKvk);

        /// <summary>
        /// Gets the state of the HA Schein of the patient
        /// </summary>
        HaScheinState GetHaScheinState(long patientId, long costCenterId, IWin32Window owner, out Schein schein);

        /// <summary>
        /// Opens the selection to create a Schein
        /// </summary>
        bool OpenCreateScheinSelection(Patient patient, AccountingMode mode, IWin32Window owner);

        /// <summary>
        /// Deactivates a closed Schein
        /// </summary>
        bool DeactivateClosedSchein(Schein schein, bool withDemand, IWin32Window owner);

        /// <summary>
        /// Gets the valid Schein for the current quarter
        /// </summary>
        Schein GetValidScheinForCurrentQuarter();

        /// <summary>
        /// Gets the current SKT additional information
        /// </summary>
        string GetCurrentSktZusatzangaben();

        /// <summary>
        /// Checks whether the contract is a HzV contract
        /// </summary>
        bool IsHzVContract(string identifyingContractName);

        /// <summary>
        /// Checks whether the contract is a HzV contract at the date
        /// </summary>
        bool IsHzVContract(string identifyingContractName, DateTime date);

        /// <summary>
        /// Checks whether the contract is a FaV contract
        /// </summary>
        bool IsFaVContract(string identifyingName);

        /// <summary>
        /// Checks whether the contract is a FaV contract at the date
        /// </summary>
        bool IsFaVContract(string identifyingName, DateTime date);

        /// <summary>
        /// Handles the contract specific special treatment of a cipher
        /// </summary>
        bool ContractSpecificCipherSpecialTreatment(CareProvider careProvider, Patient patient, IvSchein schein, Leistungsziffer leistungsziffer, List<Leistungsziffer> existingLeistungen, IWin32Window owner);

        /// <summary>
        /// Checks for an accounted DMP Kostenerstattung of the patient
        /// </summary>
        Schein CheckAccountedDmpKostenerstattung(Patient patient, IWin32Window owner, out bool accountedExists);

        /// <summary>
        /// Removes the patient from the Schein list
        /// </summary>
        void RemovePatientFromScheinList(long patientId);

        /// <summary>
        /// Selects the Schein in the view
        /// </summary>
        bool SelectScheinInView(long scheinId, bool openScheinManagement);

        /// <summary>
        /// Sorts the Scheine
        /// </summary>
        void SortScheine(List<Schein> scheine);

        /// <summary>
        /// Opens the Schein in the schein management
        /// </summary>
        void OpenScheinInScheinManagement(Schein schein, Patient patient);

        /// <summary>
        /// Handles the creation of a Schein for the patient
        /// </summary>
        bool HandleScheinCreation(Patient patient, IWin32Window owner);

        /// <summary>
        /// Raises the ScheinReactivated event
        /// </summary>
        void ThrowScheinReactivated(Schein schein);

        /// <summary>
        /// Raises the ScheinResetForReaccounting event
        /// </summary>
        void ThrowScheinResetForReaccounting(Schein schein);

        /// <summary>
        /// Checks whether the KVK is editable for the quarter
        /// </summary>
        bool IsKvkEditableForQuarter(KVK kvk, int quarter, IWin32Window owner);

        /// <summary>
        /// Gets the short description of the Schein type
        /// </summary>
        string GetScheinTypeDescriptionShort(Schein schein);

        /// <summary>
        /// Enters the information required by a cipher
        /// </summary>
        bool EnterCypherRequiredInformation(Leistung lei, LeistungAdditionalInfo info, Leistungsziffer ziffer, bool showSpecialInfo = false, IWin32Window owner = null);

        /// <summary>
        /// Gets all valid private contract types
        /// </summary>
        List<VertragsartPrivat> GetAllValidVertragsArten(bool includingAll);

        /// <summary>
        /// Sets the Schein accounted
        /// </summary>
        bool SetScheinAccounted(long scheinId);
        
    }
}
