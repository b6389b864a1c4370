using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Beo.Gdt;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Text;
using System.Windows.Forms;
using Dorrezo.Common.Services;
using Dorrezo.Common.Collections;
using System.Data;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// This interface defines the operations provided by the patient record service.
    /// </summary>
    public interface IPatientRecordService : IService, ICommonService
    {
        #region events


        /// <summary>
        /// informs clients about changes of entry types
        /// </summary>
        event EventHandler EntryTypesChanged;

        #endregion

        #region properties


        #endregion

        #region methods

        /// <summary>
        /// This method is called by the patient record service in order to throw the event EntryTypesChanged after 
        /// new entry types are made available.
        /// </summary>
        void ThrowEntryTypesChanged();

        #region Properties

        /// <summary>
        /// Gets or sets the current patient for which the PHR is shown.
        /// </summary>
        /// <value>
        /// The <see cref="Patient"/> represented by the PHR.
        /// </value>
        Patient CurrentPatient
        {
            // Setting this changes the patient that record operations without an explicit patient
            // act on.
            get;
            // Setter for the current patient.
            set;
        }

        /// <summary>
        /// Gets or sets the current filter.
        /// </summary>
        /// <value>
        /// The <see cref="EntryFilter"/> t.
        /// </value>
        EntryFilter CurrentFilter
        {
            // Filter for the entries shown in the record view.
            get;
            // Setter for the current filter.
            set;
        }
        #endregion

        /// <summary>
        /// Checks for existence of a HZV Context (billing).
        /// </summary>
        void CheckForHzVContext(bool ForceCheck);


        /// <summary>
        /// Inserts a new entry when a service call finishes.
        /// This method should only be called by the service service if a service call finishes.
        /// </summary>
        /// <param name="recordServiceCall">The record service call that provides the type of the new entry and a reference to the patient for which the new entry will be inserted.
        /// <remarks>Implementors have not to care for the 'Release' of an IPatientRecordServiceCall instance!</remarks></param>
        /// <param name="recordEntryCallback">the delegate which gets called after the new record has been inserted</param>
        /// <param name="selectedCareProvider"></param>
        /// <param name="selectedCareProviderNumber"></param>
        /// <param name="permanentDiagnosis">EBCW-171: Permanent diagnosises from GDT instruction</param>
        /// <param name="testIdent">Identification of Test</param>
        /// <param name="comment"></param>
        void InsertNewEntry(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback, CareProvider selectedCareProvider, string selectedCareProviderNumber, 
            List<GdtPermanentDiagnosis> permanentDiagnosis, string testIdent, string comment);
        /// <summary>
        /// Shows the record entry.
        /// </summary>
        /// <param name="recordServiceCall">The record service call.</param>
        /// <param name="searchAttribut">The search attribut.</param>
        /// <param name="recordEntryCallback">The record entry callback.</param>
        /// <param name="winContext">The window context.</param>
        void ShowRecordEntry(IPatientRecordServiceCall recordServiceCall, IRecordEntrySearchAttributes searchAttribut, RecordEntryCallbackDelegate recordEntryCallback, IWin32Window winContext);


        /// <summary>
        /// Opens the PHR of the specified patient.
        /// </summary>
        /// <param name="patientID">The United European Identifier (UEI) of the patient whose personal health record should be opened.</param>
        bool OpenPatientDocument(long patientID);


        /// <summary>
        /// Opens the PHR of the specified patient with a specific subview
        /// </summary>
        /// <param name="patientID">The United European Identifier (UEI) of the patient whose personal health record should be opened.</param>
        /// <param name="subViewKey">The subview key.</param>
        void OpenPatientDocument(long patientID, string subViewKey);

        /// <summary>
        /// Opens the PHR of the specified patient with a specific subview
        /// </summary>
        /// <param name="patientID">The patient unique identifier.</param>
        /// <param name="subViewKey">The subview key.</param>
        /// <param name="setPatientOpened">if set to <c>true</c>, the patient will be set opened at the DORREZO-Server.</param>
        void OpenPatientDocument(long patientID, string subViewKey, bool setPatientOpened);
        /// <summary>
        /// Opens the PHR of the specified patient and the selected entry
        /// </summary>
        /// <param name="patientID">The patient id.</param>
        /// <param name="IDEntry">The entry id.</param>
        void OpenPatientDocument(long patientID, long IDEntry);
        /// <summary>
        /// Opens the PHR of the specified patient and the selected entry.
        /// </summary>
        /// <param name="patientID">The patient unique identifier.</param>
        /// <param name="IDEntry">The entry unique identifier.</param>
        /// <param name="setPatientOpened">if set to <c>true</c> [set patient opened].</param>
        void OpenPatientDocument(long patientID, long IDEntry, bool setPatientOpened);
        /// <summary>
        /// Opens the PHR of the specified patient and the entry filter
        /// </summary>
        /// <param name="patientID">The patient id.</param>
        /// <param name="ef">The entry filter.</param>
        void OpenPatientDocument(long patientID, EntryFilter ef);
        /// <summary>
        /// Opens the PHR of the specified patient and the entry filter.
        /// </summary>
        /// <param name="patientID">The patient unique identifier.</param>
        /// <param name="ef">The entry filter.</param>
        /// <param name="setPatientOpened">if set to <c>true</c> will set Patient opened at the server.</param>
        void OpenPatientDocument(long patientID, EntryFilter ef, bool setPatientOpened);

        /// <summary>
        /// Opens the phr and the selected subview.
        /// </summary>
        /// <param name="patientID">The patient unique identifier.</param>
        /// <param name="subview">The subview enum.</param>
        /// <param name="setPatientOpened">if set to <c>true</c> [set patient opened].</param>
        void OpenPatientDocument(long patientID, PatientSubviewChoice subview, bool setPatientOpened);

        /// <summary>
        /// Opens the phr and the selected subview.
        /// </summary>
        /// <param name="patientID">The patient unique identifier.</param>
        /// <param name="subview">The subview enum.</param>
        void OpenPatientDocument(long patientID, PatientSubviewChoice subview);

        /// <summary>
        /// Opens the formular view.
        /// </summary>
        /// <param name="formularView">The formular view.</param>
        void OpenFormularView(SubView formularView);

        /// <summary>
        /// Gets all GdtDevices.
        /// This method opens a GdtIpcClient and a GdtManagementCall to get the list of devices at current 
        /// request time.
        /// </summary>
        /// <returns>A <c>Dictionary</c> wich contains <see cref="GdtDevice"/> with their ID as key.</returns>
        Dictionary<long, GdtDevice> GetAllGdtDevices();

        /// <summary>
        /// Actualizes the GDT Devices. 
        /// </summary>
        /// <remarks>
        /// Processes to call:
        /// <list type="bullet">
        /// <listheader>
        /// <item>OpenDataTransport</item>
        /// <item>ActualizeGdtDeviceCash</item>
        /// <item>CloseDataTransport</item>
        /// </listheader>
        /// </list>
        /// </remarks>
        /// <param name="gdtDevices">The actualized GDT Devices.</param>
        void ActualizeGdtDevicesCash(Dictionary<long, GdtDevice> gdtDevices);


        /// <summary>
        /// Returns all entry files which are connected with the entry given by id.
        /// </summary>
        /// <param name="entryPrId">Unique identifier of the PHR Entry.</param>
        /// <param name="winContext">The window context.</param>
        /// <returns>Returns a Dictionary of all Entry Files. Key is the entry file id.</returns>
        DictionaryWrapper<long, EntryFile> GetEntryFilesByEntry(long entryPrId, IWin32Window winContext);

        /// <summary>
        /// Returns a patient record entry given by the identifier. 
        /// </summary>
        /// <param name="entryDetailId">The id of an <c>entry detail</c> (eml. <c>gdt</c>)..</param>
        /// <param name="systemEntryType">Type of the system entry.</param>
        /// <param name="winContext">The window context.</param>
        /// <returns>A patient record entry.</returns>
        PatientRecordEntry GetPatientRecordEntryByIdEntryDetail(long entryDetailId, SystemEntryType systemEntryType, IWin32Window winContext);

        /// <summary>
        /// Gets the patient record entry by its id.
        /// </summary>
        /// <param name="patientRecordEntryId">The patient record entry id.</param>
        /// <param name="winContext">The window context.</param>
        /// <returns></returns>
        PatientRecordEntry GetPatientRecordEntryById(long patientRecordEntryId, IWin32Window winContext);

        /// <summary>
        /// Gets the patient record entry by ids.
        /// </summary>
        /// <param name="patientRecordEntryIds">The patient record entry ids.</param>
        /// <returns>An array of <c>PatientRecordEntry</c></returns>
        PatientRecordEntry[] GetPatientRecordEntriesByIDs(long[] patientRecordEntryIds);

        /// <summary>
        /// Saves the entry (with all entry files).
        /// </summary>
        /// <param name="entry">The entry (with all entry files).</param>
        /// <param name="winContext">The window context.</param>
        /// <returns>
        /// [0] = status (greater than 0 if changes were done in datsbase)
        /// [1] = (id of patient_record_entry)
        /// [2] = (id of entry_detail)
        /// </returns>
        [Obsolete("Bitte benutzen sie UpdateElectronicHealthRecord")]
        long[] SaveEntry(PatientRecordEntry entry, IWin32Window winContext);

        /// <summary>
        /// Saves the entry file.
        /// </summary>
        /// <param name="file">The entry file.</param>
        /// <param name="winContext">The window context.</param>
        /// <returns>Id of the entry file in database.</returns>
        long SaveEntryFile(EntryFile file, IWin32Window winContext);

        /// <summary>
        /// Gets all PHR Entry Types.
        /// </summary>
        /// <returns>A Dictionary of all <c>EntryTypes</c></returns>
        Dictionary<long, EntryType> GetAllEntryTypes();


        /// <summary>
        /// Returns the entry type having the specified system entry type.
        /// </summary>
        /// <param name="sytemType">System type of searched entry type.</param>
        /// <param name="winContext">The window context.</param>
        /// <returns> Returns the entry type having the specified system entry type else null.</returns>
        EntryType GetEntryTypeBySystemEntryType(SystemEntryType sytemType, IWin32Window winContext);
        #region PatientVisit

        /// <summary>
        /// Gets the patient visit by date.
        /// </summary>
        /// <param name="scheinId">The schein id.</param>
        /// <param name="dateVisit">The date visit.</param>
        /// <param name="winContext">The window context.</param>
        /// <returns></returns>
        List<PatientVisit> GetPatientVisitByDate(long scheinId, DateTime dateVisit, IWin32Window winContext);
        #endregion

        /// <summary>
        /// Determines if the document is a valid pdf document to be added to the patient phr
        /// </summary>
        /// <param name="document"></param>
        /// <returns>bool if the document is a c# bytestream ready to use</returns>
        bool IsValidPatientDocument(Document document);

        /// <summary>
        /// Saves a visit and returns its database id.
        /// </summary>
        long SavePatientVisit(PatientVisit visit, IWin32Window winContext);

        #region daily claim

        /// <summary>
        /// Opens the record for a daily statistics result. The full result array is passed as well,
        /// presumably so the view can move between results.
        /// </summary>
        bool OpenPatientDocument(DailyStatisticResult[] res, DailyStatisticResult currentResult, string subViewKey);

        #endregion

        #region Billing

        /// <summary>
        /// Opens the record and shows the billing error for the patient.
        /// </summary>
        bool OpenPhrShowScheinError(long patientId, string error);

        #endregion

        #region OpenDocument GDT

        /// <summary>
        /// Shows a single entry with a hint text; the return value reports whether it was shown.
        /// </summary>
        bool ShowPatientRecordEntry(PatientRecordEntry entry, string hintText);

        /// <summary>
        /// Marks an attached file as read or unread.
        /// </summary>
        void SetEntryFileRead(long entryFileId, bool isRead);
        #endregion

        #region Documents Subview

        /// <summary>
        /// Gets the entry file by ID.
        /// </summary>
        /// <param name="entryFileID">The entry file id.</param>
        /// <returns></returns>
        EntryFile GetEntryFileById(long entryFileID);

        /// <summary>
        /// Deletes the patient record entry.
        /// </summary>
        /// <param name="objId">The id of the phr entry to delete.</param>
        /// <param name="entryType">If the objId is an entry detail id the systemtype should be used, 
        /// otherwise the phr entry will be deleted.</param>
        /// <param name="callingWnd">The calling text.</param>
        /// <returns></returns>
        bool DeletePatientRecordEntry(long objId, SystemEntryType entryType, IWin32Window callingWnd);
        #endregion

        /// <summary>
        /// Reloads the record view from the patient object or from the patient id.
        /// </summary>
        void ReloadElectronicHealthRecord(Patient patient);
        /// <summary>
        /// Overload of the reload that takes only the patient id.
        /// </summary>
        void ReloadElectronicHealthRecord(long patientId);

        /// <summary>
        /// Updates the electronic health record with a patient record entry
        /// </summary>
        /// <param name="entry">The entry.</param>
        void UpdateElectronicHealthRecord(PatientRecordEntry entry);

        /// <summary>
        /// Like the single-argument overload, but also carries audit results to be stored with the
        /// entry.
        /// </summary>
        void UpdateElectronicHealthRecord(PatientRecordEntry entry, IList<AuditResultLog> auditResultLogs);

        /// <summary>
        /// Retrieves the health record entries for a specific patient.
        /// </summary>
        /// <param name="selectedOnly">if set to <c>true</c> [selected only].</param>
        /// <param name="includeAttachments">if set to <c>true</c> [include attachments].</param>
        /// <returns></returns>
        PatientRecordEntry[] RetrieveHealthRecordEntries(Boolean selectedOnly, Boolean includeAttachments);

        /// <summary>
        /// Returns all selected phr entry ids
        /// </summary>
        /// <returns></returns>
        long[] GetSelectedPhrEntriesIDs();

        /// <summary>
        /// Returns all selected phr entry ids together with the entry type
        /// </summary>
        /// <returns>a dictionary with the id of the phr entry and the entry type</returns>
        Dictionary<long, EntryType> GetSelectedEntryIdsWithType();

        /// <summary>
        /// Causes PHRView to deselect all selected patient record entries.
        /// </summary>
        /// <returns></returns>
        void DeselectHealthRecordEntries();
        /// <summary>
        /// Builds a new entry of the system type with its text and attached files; thirdPartyId
        /// links the entry to an outside system.
        /// </summary>
        PatientRecordEntry CreateHealthRecordEntry(SystemEntryType systemEntryType, String entryText, List<EntryFile> attachedFiles, String thirdPartyId);
        #endregion

        #region Quick Input Stack
        /// <summary>
        /// Pushes the quick input system entry type to the quick input system entry type stack.
        /// </summary>
        /// <param name="systemEntryType">The system entry type.</param>
        void PushQuickInputSystemEntryTypeToStack(SubView subView, SystemEntryType systemEntryType);

        /// <summary>
        /// Peeks the last pushed quick input system entry type.
        /// </summary>
        /// <returns></returns>
        SystemEntryType? PeekQuickInputSystemEntryTypeToStack(SubView subView);

        /// <summary>
        /// Pops the quick input system entry type.
        /// </summary>
        /// <returns></returns>
        SystemEntryType? PopQuickInputSystemEntryTypeToStack(SubView subView);

        /// <summary>
        /// Clears the quick info system entry type stack.
        /// </summary>
        void ClearQuickInfoSystemEntryTypeStack(SubView subView);
        #endregion

        #region Signedfile Printing

        /// <summary>
        /// Saving a simple text detail returns the saved entry; the delete call is followed by
        /// UpdatePhrAfterDelete so the view matches the store.
        /// </summary>
        PatientRecordEntry SaveSimpleTextEntryDetail(PatientRecordEntry entry, IWin32Window owner);

        /// <summary>
        /// Deletes the simple text detail of the entry.
        /// </summary>
        void DeleteSimpleTextEntryDetail(PatientRecordEntry entry);

        /// <summary>
        /// Refreshes the record view after an entry has been deleted.
        /// </summary>
        void UpdatePhrAfterDelete(PatientRecordEntry entry);

        /// <summary>
        /// Shows or hides the advice for the patient; the second overload targets a specific record
        /// subview.
        /// </summary>
        void ShowHaAdvice(long patientId, Boolean showAdvice);
        /// <summary>
        /// Same as above, for the given subview.
        /// </summary>
        void ShowHaAdvice(long patientId, SubView phrView, Boolean showAdvice);
        #endregion

        /// <summary>
        /// Gets the current patient ID.
        /// This method is for the PHR template service calls.
        /// </summary>        
        /// <returns>Unique identifier of the patient.</returns>
        long GetCurrentPatientID();


        /// <summary>
        /// Cancels the GDT procedure running in selected sub view or current selected sub view.
        /// </summary>
        /// <param name="subview">The subview because we can have more than 1.</param>
        void CancelGdtProcess(SubView subview);


        /// <summary>
        /// return the global PHR displayed execution contion (Patient selected and subview = PHR)
        /// needed to enable/disable some buttons
        /// because we can have PHR as subview we need to pass in a SubView with subview and 
        /// subviewform to disable/enable buttons for the currently selected subview.
        /// </summary>
        /// <returns></returns>
        IExecutionCondition GetPHRDisplayedExecutionCondition();

        /// <summary>
        /// call to the daofactory and crud manager is made to get a dataset
        /// </summary>
        /// <param name="r">the request</param>        
        DataSet FilterAllEntries(PatientRecordEntryRequest r);

        /// <summary>
        /// Retrieves PatientRecordEntries and returns a List of IDs
        /// </summary>        
        /// <param name="patientId">Patient Id</param>
        /// <param name="costCenterId">CostCenter Id</param>
        /// <param name="userId">enhanced user id</param>
        /// <param name="lset">SystemEntryTypeList</param>
        /// <param name="lastXMonth">show all entries within the last x months</param>
        /// <returns>List of IDs</returns>
        List<string> SelectPatientRecordEntries(long patientId, long costCenterId, long userId, List<SystemEntryType> lset, int lastXMonth);

        /// <summary>
        /// Retrieves PatientRecordEntries and returns a List of PRE hydrated
        /// </summary>
        /// <param name="patientId">Patient Id</param>
        /// <param name="costCenterId">CostCenter Id</param>
        /// <param name="userId">enhanced user id</param>
        /// <param name="lset">SystemEntryTypeList</param>
        /// <param name="lastXMonth">show all entries within the last x months</param>
        /// <returns>List of PatientRecordEntries</returns>
        List<PatientRecordEntry> SelectPatientRecordEntriesByEntry(long patientId, long costCenterId, long userId, List<SystemEntryType> lset, int lastXMonth, Boolean showMEPComplete = false, Boolean showePAEntries = false);
        /// <summary>
        /// Unlike GetPatientRecordEntriesByIDs, this call also loads the attachments.
        /// </summary>
        PatientRecordEntry[] GetPhrEntriesWithAttachments(long[] patientRecordEntryIds);

        /// <summary>
        /// Checks the ls entries and shows the delete question. (admin message delete etc)
        /// </summary>
        /// <param name="entries">The entries.</param>
        /// <param name="control">The control.</param>
        /// <returns></returns>
        Boolean CheckLsEntriesAndShowDeleteQuestion(List<PatientRecordEntry> entries, Control control);

        /// <summary>
        /// Sets the text of the record entry text field.
        /// </summary>
        void SetPHRTextEntry(String text);
        /// <summary>
        /// The overload with a search value starts the form search with that value already filled
        /// in.
        /// </summary>
        void OpenFormularsSearch();

        /// <summary>
        /// Form search preset with the given value.
        /// </summary>
        void OpenFormularsSearch( string searchValue );


        /// <summary>
        /// opens the diagnostic subview and searches the specified formular
        /// </summary>
        void OpenFormular( EntryType entryType, string formularShort, bool showSearch = true);

        /// <summary>
        /// Opens the form for existing text data.
        /// </summary>
        void OpenFormular( TextData td );

        /// <summary>
        /// Permanent diagnosis search; the overload takes an initial search value.
        /// </summary>
        void OpenPDSearch();

        /// <summary>
        /// Search preset with the given value.
        /// </summary>
        void OpenPDSearch(string searchValue);

        /// <summary>
        /// Inserts a permanent diagnosis for the selected date.
        /// </summary>
        void InsertPD(String pd, DateTime selectedDate);

        /// <summary>
        /// These return the edited objects; callers should use the return value, not the argument
        /// passed in.
        /// </summary>
        XRayBookEntry OpenXRayBookEntry(XRayBookEntry e);

        /// <summary>
        /// Returns the edited prescription.
        /// </summary>
        BVBLHMPrescription OpenBVBLHMPrescription(BVBLHMPrescription e);
    }
}
