using System;

using Dorrezo.Communication;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    /// <summary>
    /// Exports methods for the telematics service
    /// </summary>
    public interface ITelematicsService : IDisposable
    {
        /// <summary>
        /// Loads the binary content of one entry, identified by its string id.
        /// </summary>
        BinaryDataContainer LoadDocumentBinaryData(TelematicsContainer TeleCont, string EntryId);

        /// <summary>
        /// load entries
        /// </summary>
        RecordEntriesContainer FindEntries(TelematicsContainer TeleCont, HealthRecordEntryType[] EntryTypes);

        /// <summary>
        /// save entry
        /// </summary>
        RecordEntriesContainer SaveNewEntries(TelematicsContainer TeleCont, BaseHealthRecordEntry[] entries);

        /// <summary>
        /// export a set of record entries (from a patient)
        /// </summary>
        void ExportEntries(TelematicsContainer TeleCont, long[] entryList);
        /// <summary>
        /// Same as ExportEntries, but also passes a CommunicationContainer alongside the telematics
        /// container.
        /// </summary>
        void ExportEntriesWithCommfx(TelematicsContainer TeleCont, CommunicationContainer CommCont, long[] entryList);
        void UpdateEntryWithCommfx(TelematicsContainer TeleCont, CommunicationContainer CommCont, long EntryId);

        /// <summary>
        /// reads the contract data from contract storage
        /// </summary>
        OperationContainer ReadContractData(TelematicsContainer TeleCont, out ContractData cd);

        /// <summary>
        /// find all users accessible by the physician or patient
        /// </summary>
        OperationContainer FindAccessibleUsers(TelematicsContainer TeleCont, long PatientID, out Person[] Persons, out long ThePatientId);

        /// <summary>
        /// Deletes entries of a single entry type only; mixed types need separate calls. The
        /// resolved patient id comes back through ThePatientId.
        /// </summary>
        OperationContainer DeleteEntries(TelematicsContainer TeleCont, long PatientId, HealthRecordEntryType entryType, string[] entryIds, out long ThePatientId);


        void SdkTest();
    }
}
