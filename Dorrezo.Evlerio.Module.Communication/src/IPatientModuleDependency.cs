namespace Dorrezo.Evlerio.Module.Communication
{
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Client.DocumentView;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Interface used to decouple patient module from module sibling
    /// </summary>
    public interface IPatientModuleDependency
    {
        /// <summary>
        /// Returns true is the active document is Patient document. (relation module)
        /// </summary>
        bool IsPatientDocument(Document document);

        /// <summary>
        /// Determines whether [is patient record entry grid active] [the specified subview].
        /// </summary>
        /// <param name="subview">The subview.</param>
        /// <returns>
        /// 	<c>true</c> if [is patient record entry grid active] [the specified subview]; otherwise, <c>false</c>.
        /// </returns>
        bool IsPatientRecordEntryGridActive(SubView subview);

        /// <summary>
        /// Determines whether [is prescription workspace active] [the specified subview].
        /// </summary>
        /// <param name="subview">The subview.</param>
        /// <returns>
        /// 	<c>true</c> if [is prescription workspace active] [the specified subview]; otherwise, <c>false</c>.
        /// </returns>
        bool IsElectronicWriteablePrescriptionActive(SubView subview);

        /// <summary>
        /// Updates the patient record entry grid.
        /// </summary>
        /// <param name="patient">The patient for which to load the record entry grid</param>
        bool UpdatePatientRecordEntryGrid(Patient patient);

        /// <summary>
        /// Updates the patient record entry grid.
        /// </summary>
        /// <param name="entry">The entry.</param>
        void UpdatePatientRecordEntryGrid(PatientRecordEntry entry);

        /// <summary>
        /// Updates the patient record entry grid.
        /// </summary>
        /// <param name="entries">The entries.</param>
        void UpdatePatientRecordEntryGrid(Collection<PatientRecordEntry> entries);

        /// <summary>
        /// Gets the patient record entry by id entry detail , patient record entry grid.
        /// Could return null.
        /// </summary>
        /// <param name="idEntryDetail">The id entry detail.</param>
        /// <param name="systemEntryType">Type of the system entry.</param>
        PatientRecordEntry GetPatientRecordEntryByIdEntryDetail(long idEntryDetail, SystemEntryType systemEntryType);

        /// <summary>
        /// Gets the selected patient record entry I ds, patient record entry grid.
        /// </summary>
        long[] GetSelectedPatientRecordEntryIDs();

        /// <summary>
        /// Gets the selected entry ids with type.
        /// </summary>
        Dictionary<long, EntryType> GetSelectedEntryIdsWithType();

        /// <summary>
        /// Gets all patient record entry I ds, patient record entry grid.
        /// </summary>
        long[] GetAllPatientRecordEntryIDs();

        /// <summary>
        /// Gets the selected as patient record entries, patient record entry grid.
        /// </summary>
        Collection<PatientRecordEntry> GetSelectedAsPatientRecordEntries();

        /// <summary>
        /// Saves the entry file.
        /// </summary>
        /// <param name="file">The file.</param>
        void SaveEntryFile(EntryFile file);

        /// <summary>
        /// Saves the patient record entry.
        /// </summary>
        /// <param name="entry">The entry.</param>
        long SavePatientRecordEntry(PatientRecordEntry entry);

        /// <summary>
        /// Gets PatientRecordEntries specified by the EntryType enumeration
        /// </summary>
        /// <param name="requiredType">EntryType enumeration</param>
        Collection<PatientRecordEntry> GetPatientRecordEntries(SystemEntryType requiredType);

        /// <summary>
        /// Loads the entry files of the entry.
        /// </summary>
        /// <param name="entry">The PatientRecordEntry entry.</param>
        void LoadEntryFilesByEntry(PatientRecordEntry entry);        

        /// <summary>
        /// Gets PatientRecordEntries specified by the EntryType enumeration
        /// </summary>
        /// <param name="requiredType">EntryType enumeration</param>
        Collection<PatientRecordEntry> GetPatientRecordEntries(Collection<SystemEntryType> requiredType);

        /// <summary>
        /// Inserts the new patient record entry.
        /// </summary>
        /// <param name="systemEntryType">Type of the system entry.</param>
        void InsertNewPatientRecordEntry(SystemEntryType systemEntryType, string entryText, List<EntryFile> attachedFiles, string thirdPartyId);

        /// <summary>
        /// Gets the selected patient record entries, patient record entry grid.
        /// </summary>
        Patient GetSelectedPatientRecordEntries();
    }
}
