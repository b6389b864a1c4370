#region Using Statements

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.DocumentView; 
using Dorrezo.Common.Services;
#endregion

namespace Dorrezo.Evlerio.Client.Services
{
  /// <summary>
  /// EmergencyManagementService service specifications.
  /// </summary>
  public interface IEmergencyManagementService : IService
  {
    #region events

    /// <summary>
    /// Event will raised when a new medication was added to the emergency data view
    /// </summary>
    event EventHandler<EmergencyMedicationCangedEventArgs> EmergencyMedicationAdded;

    /// <summary>
    /// Event will raised when a new diagOps was added to the database.
    /// </summary>
    event EventHandler<EmergencyDiagnosisOpsChangedEventArgs> EmergencyDiagnosisOpsInserted;

    /// <summary>
    /// Event will raised when a diagOps was updated in the database.
    /// </summary>
    event EventHandler<EmergencyDiagnosisOpsChangedEventArgs> EmergencyDiagnosisOpsUpdated;

    /// <summary>
    /// Event will raised when a diagOps was deleted in the database.
    /// </summary>
    event EventHandler<EmergencyDiagnosisOpsChangedEventArgs> EmergencyDiagnosisOpsDeleted;

    #endregion

    #region properties

    /// <summary>
    /// Gets the default key of the emergency data view (right document view)
    /// </summary>
    string EmergencyDataViewDefaultKey
    {
      // Read-only: callers can look up the emergency data view by this key but cannot change it
      // through this interface. The value is supplied by the implementation; nothing here fixes
      // its format or whether it may be empty.
      get;
    }

    #endregion

    #region methods

    /// <summary>
    /// Inserts a emergency medication into the right document view (emergency data view)
    /// </summary>
    /// <param name="emergencyMedication">emergency medication to insert</param>
    /// <param name="owner">the owner</param>
    /// <returns>the id of the inserted emergency medication</returns>
    long InsertEmergencyMedication(EmergencyMedication emergencyMedication, IWin32Window owner);

    /// <summary>
    /// Checks if medication exists in the emergency data view depending on the pzn and the patient id
    /// </summary>
    /// <param name="pharmaceuticalCentralNumber">pharmaceutical central number of the medication to check</param>
    /// <param name="patientID">the patient id</param>
    /// <param name="owner">the owner</param>
    /// <returns>the checked medication, null when medication doesn't exists in the emergency data view</returns>
    EmergencyMedication CheckEmergencyMedicationExistsForPatientID(string pharmaceuticalCentralNumber, long patientID, IWin32Window owner);

    /// <summary>
    /// Gets all emergency medications of one patient
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <param name="owner">the owner</param>
    List<EmergencyMedication> GetEmergencyMedicationsByPatientID(long patientID, IWin32Window owner);

    /// <summary>
    /// Gets the latest emergency record of a given patient
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <param name="owner">the owner</param>
    /// <returns>the latest emergency record of the patient, null if no master emergency record exists</returns>
    EmergencyRecord GetLatestEmergencyRecord(long patientID, IWin32Window owner);

    /// <summary>
    /// Returns the emergency records matching the given filter.
    /// </summary>
    /// <param name="filter">the filter to use for the search</param>
    /// <param name="owner">the owner</param>
    /// <returns>the matching emergency records, null if no emergency records found</returns>
    List<EmergencyRecord> GetEmergencyRecordsByFilter(EmergencyRecordSearchFilter filter, IWin32Window owner);
    
    /// <summary>
    /// Inserts a new emergency diagnosisOps in the database.
    /// </summary>
    /// <param name="emergencyDiagnosisOos">the emergency diaognosisOps to save</param>
    /// <param name="owner">the owner</param>
    /// <returns>the id of the new saved emergency diagnosisOps</returns>
    long InsertEmergencyDiagnosisOps(EmergencyDiagnosisOps emergencyDiagnosisOos, IWin32Window owner);

    /// <summary>
    /// Updates an existing emergency diagnosisOps in the database.
    /// </summary>
    /// <param name="emergencyDiagnosisOps">the emergency diaognosisOps to update</param>
    /// <param name="owner">the owner</param>
    void UpdateEmergencyDiagnosisOps(EmergencyDiagnosisOps emergencyDiagnosisOps, IWin32Window owner);

    /// <summary>
    /// Deletes an existing emergency diagnosisOps in the database.
    /// </summary>
    /// <param name="emergencyDiagnosisOpsId">the id of the emergency diagnosisOps to delete</param>
    /// <param name="owner">the owner</param>
    void DeleteEmergencyDiagnosisOps(long emergencyDiagnosisOpsId, IWin32Window owner);

    /// <summary>
    /// Get the emergency diagnosisOps for a patient id.
    /// </summary>
    /// <param name="patientId">the patient id</param>
    /// <param name="owner">the owner</param>
    /// <returns>the list of diagnosisOps</returns>
    List<EmergencyDiagnosisOps> GetEmergencyDiagnosisOpsOfPatient(long patientId, IWin32Window owner);

    /// <summary>
    /// Saves a new incompatibility.
    /// </summary>
    /// <param name="incompatibility">the incompatibility to save</param>
    /// <param name="owner">the owner</param>
    /// <returns>the newly saved incompatibility's id</returns>
    long InsertIncompatibility(Incompatibility incompatibility, IWin32Window owner);

    /// <summary>
    /// Updates an existing incompatibility.
    /// </summary>
    /// <param name="incompatibility">the incompatibility to save</param>
    /// <param name="owner">the owner</param>
    void UpdateIncompatibility(Incompatibility incompatibility, IWin32Window owner);

    /// <summary>
    /// Deletes an existing incompatibility.
    /// </summary>
    /// <param name="incompatibilityId">the id of the incompatibility to delete</param>
    /// <param name="owner">the owner</param>
    void DeleteIncompatibility(long incompatibilityId, IWin32Window owner);

    /// <summary>
    /// Gets a list of incompatibilities of which a patient is suffering from.
    /// </summary>
    /// <param name="patientId">the patient's id to get the incompatibilities for</param>
    /// <param name="owner">the owner</param>
    /// <returns>a list of the patient's incompatibilities.</returns>
    List<Incompatibility> GetIncompatibilitiesOfPatient(long patientId, IWin32Window owner);

    /// <summary>
    /// Gets a list of emergency incompatibilities of which a patient is suffering from.
    /// </summary>
    /// <param name="patientId">the patient's id to get the incompatibilities for</param>
    /// <param name="owner">the owner</param>
    /// <returns>a list of the patient's emergency incompatibilities.</returns>
    List<Incompatibility> GetEmergencyIncompatibilitiesOfPatient(long patientId, IWin32Window owner);

    /// <summary>
    /// Gets the latest emergency record versions of a given patient
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <param name="owner">the owner</param>
    /// <returns>the latest emergency record of the patient, null if no master emergency record exists</returns>
    EmergencyRecordVersion GetLatestEmergencyRecordVersion(long patientID, IWin32Window owner);

    /// <summary>
    /// Gets the exact version of an emergency record
    /// </summary>
    /// <param name="emergencyRecordID">the emergency reord id</param>
    /// <param name="version">the version of an emergency record</param>
    /// <param name="owner">the owner</param>
    /// <returns>the emergency record in the version 'version'</returns>
    EmergencyRecord GetExactEmergencyRecordVersion(long emergencyRecordID, int version, IWin32Window owner);
    
    /// <summary>
    /// Saves a emergency record historical
    /// </summary>
    /// <param name="emergencyRecord">the emergency record to save</param>
    /// <param name="saveEntry">if true then the changes are saved in the database, else nothing will saved in the database</param>
    /// <param name="owner">the owner</param>
    void SaveEmergencyRecordHistorical(EmergencyRecord emergencyRecord, bool saveEntry, IWin32Window owner);

    /// <summary>
    /// Deletes emergency record by patient id
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <param name="owner">the owner</param>
    void DeleteEmergencyRecordByPatientID(long patientID, IWin32Window owner);

    /// <summary>
    /// Delete an emergency medication by id
    /// </summary>
    /// <param name="medicationID">the id of the emergency medication to delete</param>
    /// <param name="owner">the owner</param>
    void DeleteEmergencyMedicationByID(long medicationID, IWin32Window owner);

    /// <summary>
    /// Gets an emergency medication by id
    /// </summary>
    /// <param name="medicationID">the emergency medication id</param>
    /// <param name="owner">the owner</param>
    /// <returns>the emergency medication</returns>
    EmergencyMedication GetEmergencyMedicationByID(long medicationID, IWin32Window owner);

    /// <summary>
    /// Gets the emergency management sub view
    /// </summary>
    /// <returns>the emergency management sub view</returns>
    SubView GetEmergencyManagementSubView();

    /// <summary>
    /// Gets the emergency management sub view
    /// </summary>
    /// <param name="handler">the record entry callback handler</param>
    /// <returns>the emergency management sub view</returns>
    SubView GetEmergencyManagementSubView(RecordEntryCallbackHandler handler);

    /// <summary>
    /// Gets a merged emergency record.
    /// </summary>
    /// <param name="kvk">the patient's kvk to get the medications for</param>
    /// <param name="unknownDiagnosisOps">list of unknown Ops/Diagnosis</param>
    /// <param name="unknownMedication">list of unknown Medication (pzn(, hmv))</param>
    /// <param name="unknownIncompatibilities">list of unknown incompatibilities</param>
    /// <param name="owner">the owner</param>
    /// <param name="recordChanged">if a record had been updated during the merge, this parameter will be set to true</param>
    /// <returns>a emergency record merged from all kind of data records (documentation, datenservice...)</returns>
    EmergencyRecord GetActualizedMergedEmergencyRecord(KVK kvk, out List<EmergencyDiagnosisOps> unknownDiagnosisOps,
                                                                out List<EmergencyMedication> unknownMedication,
                                                                out List<Incompatibility> unknownIncompatibilities,
                                                                IWin32Window owner, ref Nullable<bool> recordChanged);
    
    /// <summary>
    /// Gets a merged emergency record.
    /// </summary>
    /// <param name="patientID">the patient id to actualize the emergency record</param>
    /// <param name="unknownDiagnosisOps">list of unknown Ops/Diagnosis</param>
    /// <param name="unknownMedication">list of unknown Medication (pzn(, hmv))</param>
    /// <param name="unknownIncompatibilities">list of unknown incompatibilities</param>
    /// <param name="owner">the owner</param>
    /// <param name="recordChanged">if a record had been updated during the merge, this parameter will be set to true</param>
    /// <returns>a emergency record merged from all kind of data records (documentation, datenservice...)</returns>
    EmergencyRecord GetActualizedMergedEmergencyRecord(long patientID, out List<EmergencyDiagnosisOps> unknownDiagnosisOps,
                                                                out List<EmergencyMedication> unknownMedication,
                                                                out List<Incompatibility> unknownIncompatibilities,
                                                                IWin32Window owner, ref Nullable<bool> recordChanged);

    /// <summary>
    /// Gets the actual merged emergency record for a given patient id
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <param name="owner">the owner</param>
    /// <returns>the actual merged emergency record</returns>
    EmergencyRecord GetActualizedMergedEmergencyRecord(long patientID, IWin32Window owner);

    /// <summary>
    /// Gets a patient record entry by a given emergency record id
    /// </summary>
    /// <param name="emergencyRecordID">the emergency record id to get the patient record entry for</param>
    /// <param name="owner">the owner</param>
    /// <returns>the patient record entry or null</returns>
    PatientRecordEntry GetRecordEntryFromEmergencyRecordID(long emergencyRecordID, IWin32Window owner);

    /// <summary>
    /// Deletes record entry(ies) by emergency record id
    /// </summary>
    /// <param name="emergencyRecordID">the emergency record id to delete the record entry (entries) for</param>
    /// <param name="owner">the owner</param>
    void DeleteRecordEntryByEmergencyRecordID(long emergencyRecordID, IWin32Window owner);

    /// <summary>
    /// Gets an incompatibility by its code.
    /// </summary>
    /// <param name="code">the incompatibility's code</param>
    /// <param name="owner">the owner</param>
    /// <returns>the found incompatibility or null</returns>
    Incompatibility GetIncompatibilityByCode(string code, IWin32Window owner);

    /// <summary>
    /// Delete an emergency record entry from the database
    /// </summary>
    /// <param name="entryID">the id of the emergency record entry to delete</param>
    /// <param name="owner">the owner</param>
    void DeleteEmergencyRecordEntryByID(long entryID, IWin32Window owner);

    /// <summary>
    /// Opens new emergency data view if it does not exist
    /// </summary>
    void OpenOrCreateEmergencyDataView();

    #endregion
  }
}
