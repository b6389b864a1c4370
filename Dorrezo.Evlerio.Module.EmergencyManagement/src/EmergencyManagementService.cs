/*
 * Client-side emergency-management service that forwards medication, diagnosis/procedure,
 * incompatibility and record requests to a legacy service contract. Each request takes a new
 * contract instance from the common ServiceManager and disposes it when the request ends.
 * Inserting a medication, and inserting, updating or deleting a diagnosis/procedure entry, raise
 * an event once the backend call returns, with any new id already written back onto the caller's
 * object. GetActualizedMergedEmergencyRecord loads the patient's latest local record. Private
 * merge helpers, given managers over a local and an ehc record, rewrite the entries of the local
 * latest version in place. The class keeps no state between calls except its event subscribers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.Medication;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Beo.Phr;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.EmergencyManagement
{
    /// <summary>
    /// Has no fields besides the four events. The legacy contract is looked up again in every
    /// method, so no connection or cached data carries over from one call to the next.
    /// </summary>
    public class EmergencyManagementService : IEmergencyManagementService
    {

        #region IService Members

        public string Description
        {
            get { return "emergency management"; }
        }

        /// <summary>
        /// Both lifecycle hooks are empty because the class has no fields to set up or release.
        /// </summary>
        public void Initialize()
        {
        }

        public string Name
        {
            get { return "em service"; }
        }

        /// <summary>
        /// A new Guid is parsed on every read. The value is always the same, so compare it by
        /// value, not by reference.
        /// </summary>
        public Guid ServiceID
        {
            get { return new Guid("{BAEE2CAA-A148-4eda-A4DD-04103EB97C97}"); }
        }

        public void Shutdown()
        {
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised synchronously on the calling thread, and only after the backend insert returns.
        /// If that call throws, no subscriber is notified. Deleting a medication raises no event.
        /// </summary>
        public event EventHandler<EmergencyMedicationCangedEventArgs> EmergencyMedicationAdded;
        /// <summary>
        /// Inserted and Updated carry the full entry object. Deleted carries only the id, because
        /// the delete path never has the object.
        /// </summary>
        public event EventHandler<EmergencyDiagnosisOpsChangedEventArgs> EmergencyDiagnosisOpsInserted;
        public event EventHandler<EmergencyDiagnosisOpsChangedEventArgs> EmergencyDiagnosisOpsUpdated;
        public event EventHandler<EmergencyDiagnosisOpsChangedEventArgs> EmergencyDiagnosisOpsDeleted;

        #endregion

        #region IEmergencyManagementService Members


        /// <summary>
        /// Same key that OpenOrCreateEmergencyDataView uses to find or register the data view in
        /// the active document.
        /// </summary>
        public string EmergencyDataViewDefaultKey
        {
            get
            {
                return EmergencyDataView.DefaultKey;
            }
        }

        /// <summary>
        /// Unlike most methods here, this one does not check the owner for null. The backend
        /// returns the new id, which is written onto the caller's object before the event fires, so
        /// subscribers see the final id. If the backend throws, neither the id nor the event is
        /// produced.
        /// </summary>
        public long InsertEmergencyMedication(EmergencyMedication emergencyMedication, IWin32Window owner)
        {
            if (emergencyMedication == null)
            {
                throw new ArgumentNullException("emergencyMedication");
            }

            // The contract is disposable. The using block releases it on every exit, including the
            // return from inside the block and any exception from the backend.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                long medID = emService.InsertEmergencyMedication(emergencyMedication);

                emergencyMedication.EmergencyMedicationID = medID;

                if (EmergencyMedicationAdded != null)
                {
                    EmergencyMedicationAdded(this, new EmergencyMedicationCangedEventArgs(emergencyMedication));
                }

                return medID;
            }
        }

        /// <summary>
        /// A null number throws ArgumentNullException, and an empty string throws
        /// ArgumentOutOfRangeException. The backend's result is returned as is, so a missing
        /// medication comes back however the backend reports it.
        /// </summary>
        public EmergencyMedication CheckEmergencyMedicationExistsForPatientID(string pharmaceuticalCentralNumber, long patientID, IWin32Window owner)
        {
            if (pharmaceuticalCentralNumber == null)
            {
                throw new ArgumentNullException("pharmaceuticalCentralNumber");
            }

            if (string.IsNullOrEmpty(pharmaceuticalCentralNumber))
            {
                throw new ArgumentOutOfRangeException("pharmaceuticalCentralNumber");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                return emService.CheckEmergencyMedicationExistsForPatientID(pharmaceuticalCentralNumber, patientID);
            }
        }

        /// <summary>
        /// Throws for a null owner before the backend is contacted. The backend receives only the
        /// patient id.
        /// </summary>
        public List<EmergencyMedication> GetEmergencyMedicationsByPatientID(long patientID, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {

                // A null array from the backend becomes an empty list. For example, a patient with
                // no stored medications yields a list of zero items, never null, and the caller
                // may modify it freely.
                return new List<EmergencyMedication>(emService.GetEmergencyMedicationsByPatientID(patientID) ?? new EmergencyMedication[0]);
            }
        }

        /// <summary>
        /// Returns the backend's record directly, without copying or null substitution.
        /// </summary>
        public EmergencyRecord GetLatestEmergencyRecord(long patientID, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                return emService.GetLatestEmergencyRecord(patientID);
            }
        }

        /// <summary>
        /// Both the filter and the owner must be non-null. The result follows the same
        /// null-to-empty-list rule as the other list getters.
        /// </summary>
        public List<EmergencyRecord> GetEmergencyRecordsByFilter(EmergencyRecordSearchFilter filter, IWin32Window owner)
        {
            if (filter == null)
            {
                throw new ArgumentNullException("filter");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                return new List<EmergencyRecord>(emService.GetEmergencyRecordsByFilter(filter) ?? new EmergencyRecord[0]);
            }
        }

        /// <summary>
        /// The new id is stored on the entry, then the Inserted event fires, then that same
        /// property is returned. Subscribers and the caller therefore see one consistent id.
        /// </summary>
        public long InsertEmergencyDiagnosisOps(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps emergencyDiagnosisOps, IWin32Window owner)
        {
            if (emergencyDiagnosisOps == null)
            {
                throw new ArgumentNullException("emergencyDiagnosisOps");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                emergencyDiagnosisOps.EmergencyDiagnosisOpsId = emService.InsertEmergencyDiagnosisOps(emergencyDiagnosisOps);

                if (EmergencyDiagnosisOpsInserted != null)
                {
                    EmergencyDiagnosisOpsInserted(this, new EmergencyDiagnosisOpsChangedEventArgs(emergencyDiagnosisOps));
                }

                return emergencyDiagnosisOps.EmergencyDiagnosisOpsId;
            }
        }

        /// <summary>
        /// The Updated event receives the same object the caller passed in, not a reloaded copy.
        /// </summary>
        public void UpdateEmergencyDiagnosisOps(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps emergencyDiagnosisOps, IWin32Window owner)
        {
            if (emergencyDiagnosisOps == null)
            {
                throw new ArgumentNullException("emergencyDiagnosisOps");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                emService.UpdateEmergencyDiagnosisOps(emergencyDiagnosisOps);

                if (EmergencyDiagnosisOpsUpdated != null)
                {
                    EmergencyDiagnosisOpsUpdated(this, new EmergencyDiagnosisOpsChangedEventArgs(emergencyDiagnosisOps));
                }
            }
        }

        /// <summary>
        /// The backend delete runs first, so the Deleted event only fires when no exception
        /// occurred.
        /// </summary>
        public void DeleteEmergencyDiagnosisOps(long emergencyDiagnosisOpsId, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                emService.DeleteEmergencyDiagnosisOps(emergencyDiagnosisOpsId);

                if (EmergencyDiagnosisOpsDeleted != null)
                {
                    EmergencyDiagnosisOpsDeleted(this, new EmergencyDiagnosisOpsChangedEventArgs(emergencyDiagnosisOpsId));
                }
            }
        }

        /// <summary>
        /// A null result from the backend becomes an empty, caller-owned list.
        /// </summary>
        public List<EmergencyDiagnosisOps> GetEmergencyDiagnosisOpsOfPatient(long patientId, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                return new List<EmergencyDiagnosisOps>(emService.GetEmergencyDiagnosisOpsOfPatient(patientId) ?? new EmergencyDiagnosisOps[0]);
            }
        }

        /// <summary>
        /// The id returned by the backend is written back onto the object. Unlike diagnosis
        /// entries, incompatibilities raise no events on insert, update or delete.
        /// </summary>
        public long InsertIncompatibility(Dorrezo.Evlerio.Beo.EmergencyManagement.Incompatibility incompatibility, IWin32Window owner)
        {
            if (incompatibility == null)
            {
                throw new ArgumentNullException("incompatibility");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                long incompatibilityId = emService.InsertIncompatibility(incompatibility);

                incompatibility.IncompatibilityId = incompatibilityId;

                return incompatibilityId;
            }
        }

        public void UpdateIncompatibility(Dorrezo.Evlerio.Beo.EmergencyManagement.Incompatibility incompatibility, IWin32Window owner)
        {
            if (incompatibility == null)
            {
                throw new ArgumentNullException("incompatibility");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                emService.UpdateIncompatibility(incompatibility);
            }
        }

        public void DeleteIncompatibility(long incompatibilityId, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                emService.DeleteIncompatibility(incompatibilityId);
            }
        }

        /// <summary>
        /// A null result from the backend becomes an empty list.
        /// </summary>
        public List<Incompatibility> GetIncompatibilitiesOfPatient(long patientId, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                return new List<Incompatibility>(emService.GetIncompatibilitiesOfPatient(patientId) ?? new Incompatibility[0]);
            }
        }

        /// <summary>
        /// Uses a separate backend call from GetIncompatibilitiesOfPatient and copies its array
        /// into a new list.
        /// </summary>
        public List<Incompatibility> GetEmergencyIncompatibilitiesOfPatient(long patientId, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                return new List<Incompatibility>(emService.GetEmergencyIncompatibilitiesOfPatient(patientId));
            }
        }

        /// <summary>
        /// Returns only the latest version metadata from the backend, not the whole record.
        /// </summary>
        public EmergencyRecordVersion GetLatestEmergencyRecordVersion(long patientID, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                return emService.GetLatestEmergencyRecordVersion(patientID);
            }
        }

        /// <summary>
        /// Fetches one stored version, chosen by record id and version number.
        /// </summary>
        public EmergencyRecord GetExactEmergencyRecordVersion(long emergencyRecordID, int version, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                return emService.GetExactEmergencyRecordVersion(emergencyRecordID, version);
            }
        }

        /// <summary>
        /// Saves the record through the backend, which returns the stored result; its property
        /// values are then copied onto the caller's object. Cost centre and care provider ids come
        /// from the user-management service and are sent only when a patient record entry is
        /// requested.
        /// </summary>
        public void SaveEmergencyRecordHistorical(EmergencyRecord emergencyRecord, bool patientRecordEntryRequested, IWin32Window owner)
        {
            if (emergencyRecord == null)
            {
                throw new ArgumentNullException("emergencyRecord");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                // Resolved from the client ServiceManager, not from the common one aliased at the
                // top. If it is missing, a plain Exception is thrown; the legacy contract is still
                // disposed by the enclosing using.
                Dorrezo.Evlerio.Client.Services.IUserManagementService umService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();
                if (umService == null)
                {
                    throw new Exception("umService not found");
                }

                // Without a requested entry, both ids are sent as 0. With a requested entry, a
                // cost centre with ID 12 and no selected care provider give the arguments (record,
                // true, 12, 0).
                EmergencyRecord newlyInserted = emService.SaveEmergencyRecordHistorical(
                                emergencyRecord,
                                patientRecordEntryRequested,
                                patientRecordEntryRequested ? umService.GetSelectedCostCenter().ID : 0,
                                patientRecordEntryRequested && umService.SelectedCareProvider != null ? umService.SelectedCareProvider.ID : 0);

                // Copies the backend's returned values onto the caller's instance, so references
                // held elsewhere see the saved state, such as assigned ids and versions.
                Beo.Common.ContainerTools.ClonePropertyValues(newlyInserted, emergencyRecord, null);
            }
        }

        /// <summary>
        /// Removes the patient's emergency record on the backend by patient id. No event is raised.
        /// </summary>
        public void DeleteEmergencyRecordByPatientID(long patientID, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                emService.DeleteEmergencyRecordByPatientID(patientID);
            }
        }

        /// <summary>
        /// Deletes one medication by id. EmergencyMedicationAdded has no delete counterpart, so
        /// subscribers are not told.
        /// </summary>
        public void DeleteEmergencyMedicationByID(long medicationID, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                emService.DeleteEmergencyMedicationByID(medicationID);
            }
        }

        /// <summary>
        /// Returns the backend's medication for the id directly.
        /// </summary>
        public EmergencyMedication GetEmergencyMedicationByID(long medicationID, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                return emService.GetEmergencyMedicationByID(medicationID);
            }
        }

        /// <summary>
        /// Each call builds a new view with no record-entry callback attached.
        /// </summary>
        public SubView GetEmergencyManagementSubView()
        {
            return new EmergencyDataView();
        }

        /// <summary>
        /// The handler is attached before the view is returned, so it is in place before the caller
        /// can show the view.
        /// </summary>
        public SubView GetEmergencyManagementSubView(RecordEntryCallbackHandler handler)
        {
            EmergencyDataView view = new EmergencyDataView();

            view.SetRecordEntryCall(handler);

            return view;
        }

        /// <summary>
        /// Starts from the patient's latest local record, looked up by the KVK's patient id. With
        /// an ehc record present, it compares the two latest versions and merges the ehc side into
        /// the local latest version step by step. The three out lists report ehc entries that could
        /// not be matched to known catalogue items. The method returns the local record object with
        /// those in-memory changes.
        /// </summary>
        public EmergencyRecord GetActualizedMergedEmergencyRecord(KVK kvk,
                                                                  out List<Beo.EmergencyManagement.EmergencyDiagnosisOps> unknownDiagnosisOps,
                                                                  out List<Beo.EmergencyManagement.EmergencyMedication> unknownMedication,
                                                                  out List<Beo.EmergencyManagement.Incompatibility> unknownIncompatibilities,
                                                                  IWin32Window owner, ref bool? recordChanged)
        {
            if (kvk == null)
            {
                throw new ArgumentNullException("kvk");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            Dorrezo.Evlerio.Client.Services.ICommunicationService communicationService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.ICommunicationService>();
            // The out lists are created before any early return, so every path leaves them
            // non-null, even when nothing is merged.
            unknownDiagnosisOps = new List<Beo.EmergencyManagement.EmergencyDiagnosisOps>();
            unknownMedication = new List<Beo.EmergencyManagement.EmergencyMedication>();
            unknownIncompatibilities = new List<Beo.EmergencyManagement.Incompatibility>();
            // Goes through this class's own getter, so it needs the same non-null owner.
            EmergencyRecord evlerioRecord = GetLatestEmergencyRecord(kvk.PatientID, owner);



            EmergencyRecord ehcRecord = null;

            if (ehcRecord == null)
            {
                return evlerioRecord;
            }

            // When no local record exists, the ehc record is returned unmerged and recordChanged
            // is left untouched.
            if (evlerioRecord == null)
            {
                //return the ehc record as it is
                return ehcRecord;
            }


            // recordChanged is assigned only here, after both records exist. Every earlier return
            // keeps the value the caller passed in.
            if (ehcRecord.Equals(evlerioRecord))
            {
                recordChanged = false;
            }
            else
            {
                recordChanged = true;
            }

            EmergencyRecordVersion lastVersionEHC = null;
            EmergencyRecordVersion lastVersionEvlerio = null;

            // Wraps the local record. The merge helpers read and modify its LatestVersion entries
            // through this manager.
            EmergencyRecordManager evlerioRecordManager = new EmergencyRecordManager(evlerioRecord, owner);
            // The ehc record's first version is taken as its latest. An ehc record with no
            // versions leaves the local record unmerged.
            if (ehcRecord.Versions.Count > 0)
            {
                lastVersionEHC = ehcRecord.Versions[0];
            }

            if (lastVersionEHC == null)
            {
                return evlerioRecord;
            }

            lastVersionEvlerio = evlerioRecordManager.LatestVersion;
            // Merging is skipped only when both versions carry a signature time and the times
            // match once milliseconds are removed. For example, 10:15:30.250 and 10:15:30.900 both
            // become 10:15:30.000, so the local record is returned as is. If either time is
            // missing, the merge goes ahead.
            if (lastVersionEvlerio.SignatureDateTime.HasValue && lastVersionEHC.SignatureDateTime.HasValue)
            {
                if (lastVersionEvlerio.SignatureDateTime.Value.AddMilliseconds(lastVersionEvlerio.SignatureDateTime.Value.Millisecond * -1) == lastVersionEHC.SignatureDateTime.Value.AddMilliseconds(lastVersionEHC.SignatureDateTime.Value.Millisecond * -1))
                {
                    return evlerioRecord;
                }
            }

            // A second manager over the ehc record. Its LatestVersion is set explicitly to the
            // version chosen above, so the helpers compare against that version.
            EmergencyRecordManager ehcRecordManager = new EmergencyRecordManager(ehcRecord, owner);
            ehcRecordManager.LatestVersion = lastVersionEHC;

            // The merge steps run in a fixed order, and each one edits the entries of the local
            // latest version in place. The returned evlerioRecord carries all of their changes, but
            // nothing is saved here. Only the deletions of diagnoses, medications and intolerances
            // below go straight to the service.
            MergeEmergencyRecordCave(ehcRecordManager, evlerioRecordManager);
            // Each helper assigns its out parameter a fresh list, replacing the one created at the
            // start. Callers therefore receive only the entries that helper could not resolve.
            MergeEmergencyRecordDOP(ehcRecordManager, evlerioRecordManager, out unknownDiagnosisOps);
            MergeEmergencyRecordMed(ehcRecordManager, evlerioRecordManager, out unknownMedication);
            MergeEmergencyRecordAU(ehcRecordManager, evlerioRecordManager, out unknownIncompatibilities);
            MergeEmergencyContactToNotify(ehcRecordManager, evlerioRecordManager);

            // The record has not been saved. Callers that want the merged state stored must save
            // it themselves.
            return evlerioRecord;
        }

        /// <summary>
        /// Overwrites every Cave entry of the local latest version with the ehc cave data. If the
        /// local version has no Cave entry and the ehc record has a cave, a new entry is added
        /// instead.
        /// </summary>
        private void MergeEmergencyRecordCave(EmergencyRecordManager ehcRecordManager, EmergencyRecordManager evlerioRecordManager)
        {
            if (ehcRecordManager == null)
            {
                throw new ArgumentNullException("ehcRecordManager");
            }

            if (evlerioRecordManager == null)
            {
                throw new ArgumentNullException("evlerioRecordManager");
            }

            // Both managers must already have a LatestVersion. Otherwise the helper throws before
            // touching anything.
            if (ehcRecordManager.LatestVersion == null || evlerioRecordManager.LatestVersion == null)
            {
                throw new InvalidOperationException();
            }

            EmergencyRecordVersion evlerioLatestVersion = evlerioRecordManager.LatestVersion;


            bool caveProcessed = false;
            // Walks all entries and handles each Cave entry it finds. If there are several, each
            // one is rewritten with the same merged content.
            for (int i = evlerioLatestVersion.Entries.Count - 1; i >= 0; --i)
            {
                if (evlerioLatestVersion.Entries[i].ContentType == EmergencyRecordEntryType.Cave)
                {
                    // Both caves are fetched from their managers again on every matching entry, so
                    // no cave object is shared between iterations.
                    EmergencyCave ehcCave = ehcRecordManager.GetCave();
                    EmergencyCave evlerioCave = evlerioRecordManager.GetCave();
                    evlerioCave.Clear();
                    // Copies by position only, up to the shorter of the two entry lists. If the
                    // local cave has 3 slots and the ehc cave has 5, only slots 0 to 2 are copied.
                    // Positions beyond that are neither added nor changed.
                    for (int j = 0; j < ehcCave.Entries.Count && j < evlerioCave.Entries.Count; ++j)
                    {
                        evlerioCave.Entries[j] = ehcCave.Entries[j];
                    }

                    // The merged cave is serialized back into the entry's raw XML. The entry's
                    // content is held as XML, so edits to the cave object matter only through this
                    // step.
                    evlerioLatestVersion.Entries[i].RawContent = Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(evlerioCave);
                    caveProcessed = true;
                }
            }

            // Reached only when the local latest version held no Cave entry at all.
            if (!caveProcessed)
            {
                EmergencyCave ehcCave = ehcRecordManager.GetCave();

                if (ehcCave != null)
                {
                    EmergencyCave newCave = new EmergencyCave();
                    // Fills the new cave by position from the ehc cave, bounded by both entry
                    // counts, the same way as the rewrite path above.
                    for (int j = 0; j < newCave.Entries.Count && j < ehcCave.Entries.Count; ++j)
                    {
                        newCave.Entries[j] = ehcCave.Entries[j];
                    }

                    EmergencyRecordEntry mergedCave = new EmergencyRecordEntry();
                    mergedCave.ContentType = EmergencyRecordEntryType.Cave;
                    mergedCave.RawContent = Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(newCave);
                    // Ties the new entry to the local latest version's id, so it belongs to that
                    // version.
                    mergedCave.EmergencyRecordVersionID = evlerioLatestVersion.EmergencyRecordVersionID;

                    evlerioLatestVersion.Entries.Add(mergedCave);
                }
            }
        }

        /// <summary>
        /// Reconciles diagnosis and procedure entries in two passes. The first pass keeps, updates
        /// or deletes local entries depending on whether a match exists in ehc. The second pass
        /// appends ehc entries that have no local match. An entry matches another when the type is
        /// equal and the name is equal ignoring case.
        /// </summary>
        private void MergeEmergencyRecordDOP(EmergencyRecordManager ehcRecordManager, EmergencyRecordManager evlerioRecordManager, out List<EmergencyDiagnosisOps> unknownDiagnosisOps)
        {
            if (ehcRecordManager == null)
            {
                throw new ArgumentNullException("ehcRecordManager");
            }

            if (evlerioRecordManager == null)
            {
                throw new ArgumentNullException("evlerioRecordManager");
            }

            if (ehcRecordManager.LatestVersion == null || evlerioRecordManager.LatestVersion == null)
            {
                throw new InvalidOperationException();
            }
            // The diagnosis service is required to classify new ehc entries. If it is missing, the
            // helper throws InvalidOperationException before any entry is deleted or changed.
            Dorrezo.Evlerio.Client.Services.IDiagnosisService diagService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IDiagnosisService>();
            if (diagService == null)
            {
                throw new InvalidOperationException("diag service not found.");
            }

            unknownDiagnosisOps = new List<EmergencyDiagnosisOps>();
            // Both lists are captured before the first pass runs. The second pass therefore checks
            // ehc entries against the local entries as they were before any deletions.
            List<EmergencyDiagnosisOps> ehcRecordDOPs = ehcRecordManager.GetDOPs();
            List<EmergencyDiagnosisOps> evlerioRecordDOPs = evlerioRecordManager.GetDOPs();

            EmergencyRecordVersion evlerioLatestVersion = evlerioRecordManager.LatestVersion;
            EmergencyRecordVersion ehcLatestVersion = ehcRecordManager.LatestVersion;

            // Iterates backwards so that RemoveAt(i) only shifts entries that have already been
            // visited.
            for (int i = evlerioLatestVersion.Entries.Count - 1; i >= 0; --i)
            {
                if (evlerioLatestVersion.Entries[i].ContentType == EmergencyRecordEntryType.Diagnosis)
                {
                    EmergencyDiagnosisOps currentDOP = EmergencyRecordManager.GetContentFromEmergencyRecordEntry<EmergencyDiagnosisOps>(evlerioLatestVersion.Entries[i]);
                    EmergencyDiagnosisOps ehcExistingDop = null;

                    foreach (EmergencyDiagnosisOps dop in ehcRecordDOPs)
                    {
                        // For example, a local diagnosis named "abc" matches an ehc diagnosis of
                        // the same type named "ABC". The same name with a different type does not
                        // match.
                        if (dop.Type == currentDOP.Type && string.Compare(dop.EmergencyDiagnosisOpsName, currentDOP.EmergencyDiagnosisOpsName, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                        {
                            ehcExistingDop = dop;
                            break;
                        }
                    }

                    // A local entry with no ehc counterpart is deleted on the backend right away,
                    // through the manager's service, and removed from the version. This takes
                    // effect even though the rest of the merge stays in memory.
                    if (ehcExistingDop == null)
                    {
                        evlerioRecordManager.EmService.DeleteEmergencyDiagnosisOps(currentDOP.EmergencyDiagnosisOpsId,
                                                                                        evlerioRecordManager.Owner);
                        evlerioLatestVersion.Entries.RemoveAt(i);
                    }
                    else
                    {
                        // Only date, group and external finding are taken from ehc. Type, name and
                        // id stay local, so the entry keeps its backend identity.
                        currentDOP.EmergencyDiagnosisOpsDate = ehcExistingDop.EmergencyDiagnosisOpsDate;
                        currentDOP.EmergencyDiagnosisOpsGroup = ehcExistingDop.EmergencyDiagnosisOpsGroup;
                        currentDOP.ExternalFinding = ehcExistingDop.ExternalFinding;

                        evlerioLatestVersion.Entries[i].RawContent = Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(currentDOP);
                    }
                }
            }

            // Second pass: adds ehc diagnosis entries that have no local match, using the same
            // type and name rule.
            for (int i = ehcLatestVersion.Entries.Count - 1; i >= 0; --i)
            {
                if (ehcLatestVersion.Entries[i].ContentType == EmergencyRecordEntryType.Diagnosis)
                {
                    EmergencyDiagnosisOps currentDOP = EmergencyRecordManager.GetContentFromEmergencyRecordEntry<EmergencyDiagnosisOps>(ehcLatestVersion.Entries[i]);
                    EmergencyDiagnosisOps evlerioExistingDop = null;

                    foreach (EmergencyDiagnosisOps dop in evlerioRecordDOPs)
                    {
                        if (currentDOP.Type == dop.Type && string.Compare(currentDOP.EmergencyDiagnosisOpsName, dop.EmergencyDiagnosisOpsName, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                        {
                            evlerioExistingDop = dop;
                            break;
                        }
                    }

                    if (evlerioExistingDop == null)
                    {
                        bool diagnosisKnown = false;
                        // The catalogue key is derived from the ehc entry's name. An empty result
                        // counts as unknown without any lookup.
                        string x = EmergencyDiagnosisOps.ExtractKeyFromDescription(currentDOP.EmergencyDiagnosisOpsName);

                        // Diagnosis-type entries are checked with GetDiagnosisByFK6001. Every
                        // other type is checked as a procedure with GetOpsByKey.
                        if (currentDOP.Type == Beo.EmergencyManagement.EmergencyDiagnosisOps.EmergencyDiagnosisOpsType.Diagnosis)
                        {
                            diagnosisKnown = !string.IsNullOrEmpty(x) && diagService.GetDiagnosisByFK6001(x) != null;
                        }
                        else
                        {
                            diagnosisKnown = !string.IsNullOrEmpty(x) && diagService.GetOpsByKey(x) != null;
                        }

                        // Known entries get the key stored on them. Unknown ones are reported to
                        // the caller. Both kinds are still appended to the local version.
                        if (diagnosisKnown)
                        {
                            currentDOP.DiaOpsKey = x;
                        }
                        else
                        {
                            unknownDiagnosisOps.Add(currentDOP);
                        }

                        // The new entry has no id yet. It carries only the content type and the
                        // serialized ehc object.
                        EmergencyRecordEntry mergedDiagOps = new EmergencyRecordEntry();
                        mergedDiagOps.ContentType = EmergencyRecordEntryType.Diagnosis;
                        mergedDiagOps.RawContent = Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(currentDOP);

                        evlerioLatestVersion.Entries.Add(mergedDiagOps);
                    }
                }
            }
        }

        /// <summary>
        /// Reconciles medication entries in the same two passes as the diagnosis merge. Here two
        /// medications match when both pharmaceutical occurrences exist and their short names are
        /// equal ignoring case.
        /// </summary>
        private void MergeEmergencyRecordMed(EmergencyRecordManager ehcRecordManager, EmergencyRecordManager evlerioRecordManager, out List<EmergencyMedication> unknownMedication)
        {
            if (ehcRecordManager == null)
            {
                throw new ArgumentNullException("ehcRecordManager");
            }

            if (evlerioRecordManager == null)
            {
                throw new ArgumentNullException("evlerioRecordManager");
            }

            if (ehcRecordManager.LatestVersion == null || evlerioRecordManager.LatestVersion == null)
            {
                throw new InvalidOperationException();
            }
            // Required for resolving PCNs of new ehc medications. If it is missing, the helper
            // throws before any local medication is deleted.
            Dorrezo.Evlerio.Client.Services.IMedicationService medService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IMedicationService>();
            if (medService == null)
            {
                throw new InvalidOperationException("med service not found.");
            }

            unknownMedication = new List<EmergencyMedication>();
            List<EmergencyMedication> ehcRecordMedications = ehcRecordManager.GetMeds();
            List<EmergencyMedication> evlerioRecordMedications = evlerioRecordManager.GetMeds();

            EmergencyRecordVersion evlerioLastestVersion = evlerioRecordManager.LatestVersion;
            EmergencyRecordVersion ehcLatestVersion = ehcRecordManager.LatestVersion;

            // Runs backwards so RemoveAt keeps the remaining indices valid.
            for (int i = evlerioLastestVersion.Entries.Count - 1; i >= 0; --i)
            {
                if (evlerioLastestVersion.Entries[i].ContentType == EmergencyRecordEntryType.Medication)
                {
                    EmergencyMedication medication = EmergencyRecordManager.GetContentFromEmergencyRecordEntry<EmergencyMedication>(evlerioLastestVersion.Entries[i]);
                    EmergencyMedication ehcExistingMedication = null;

                    foreach (EmergencyMedication currentMedication in ehcRecordMedications)
                    {
                        // A medication with no pharmaceutical occurrence on either side never
                        // matches. A local entry like that is therefore deleted in the branch
                        // below.
                        if (currentMedication.PharmaceuticalOccurence != null && medication.PharmaceuticalOccurence != null && string.Compare(currentMedication.PharmaceuticalOccurence.ShortName, medication.PharmaceuticalOccurence.ShortName, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                        {
                            ehcExistingMedication = currentMedication;
                            break;
                        }
                    }

                    // Deletion goes to the backend at once through the manager's service, and the
                    // entry is removed from the in-memory version.
                    if (ehcExistingMedication == null)
                    {
                        evlerioRecordManager.EmService.DeleteEmergencyMedicationByID(medication.EmergencyMedicationID,
                                                                                        evlerioRecordManager.Owner);
                        evlerioLastestVersion.Entries.RemoveAt(i);
                    }
                    else
                    {
                        // Date and group are taken from ehc. The short name is copied as well, so
                        // a name that matched only ignoring case takes the ehc spelling.
                        medication.Date = ehcExistingMedication.Date;
                        medication.Group = ehcExistingMedication.Group;
                        medication.PharmaceuticalOccurence.ShortName = ehcExistingMedication.PharmaceuticalOccurence.ShortName;

                        evlerioLastestVersion.Entries[i].RawContent = Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(medication);
                    }
                }
            }

            // Second pass: appends ehc medications that have no local match.
            for (int i = ehcLatestVersion.Entries.Count - 1; i >= 0; --i)
            {
                if (ehcLatestVersion.Entries[i].ContentType == EmergencyRecordEntryType.Medication)
                {
                    EmergencyMedication currentMedication = EmergencyRecordManager.GetContentFromEmergencyRecordEntry<EmergencyMedication>(ehcLatestVersion.Entries[i]);
                    EmergencyMedication evlerioExistingMedication = null;

                    foreach (EmergencyMedication medication in evlerioRecordMedications)
                    {
                        if ((currentMedication.PharmaceuticalOccurence != null) && (medication.PharmaceuticalOccurence != null) && string.Compare(currentMedication.PharmaceuticalOccurence.ShortName, medication.PharmaceuticalOccurence.ShortName, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                        {
                            evlerioExistingMedication = medication;
                            break;
                        }
                    }

                    if (evlerioExistingMedication == null)
                    {
                        bool medicationKnown = false;
                        // Pulls exactly seven digits enclosed in (), [] or {}, with optional
                        // spaces inside. For example, "X 10 mg ( 1234567 )" gives "1234567". Six
                        // or eight digits give an empty string, as does a missing occurrence. The
                        // opening and closing brackets are matched independently, so "(1234567]"
                        // also yields the digits.
                        string number = System.Text.RegularExpressions.Regex.Match(currentMedication.PharmaceuticalOccurence == null ? string.Empty : currentMedication.PharmaceuticalOccurence.ShortName, @"(\(|\[|\{)( *(?<pcn>\d{7}) *)(\)|\]|\})").Groups["pcn"].Value;

                        if (!string.IsNullOrEmpty(number))
                        {
                            try
                            {
                                // The PCN is stored before the lookup, so it stays on the
                                // medication even when the lookup fails or throws.
                                currentMedication.PharmaceuticalCentralNumber = number;
                                // The second argument is passed as false.
                                Beo.Medication.PharmaceuticalOccurence medOccurence = medService.FindPharmaceuticalOccurenceByPcn(number, false);

                                if (medOccurence != null)
                                {
                                    medicationKnown = true;
                                    // The catalogue occurrence replaces the ehc one, but it keeps
                                    // the ehc short name. That keeps the short-name matching
                                    // consistent on later merges.
                                    medOccurence.ShortName = currentMedication.PharmaceuticalOccurence.ShortName;
                                    currentMedication.PharmaceuticalOccurence = medOccurence;
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed lookup is only written to Trace. The medication falls
                                // through as unknown and is still appended.
                                System.Diagnostics.Trace.WriteLine(ex.Message);
                            }
                        }

                        if (!medicationKnown)
                        {
                            unknownMedication.Add(currentMedication);
                        }

                        // Every unmatched ehc medication is appended, whether resolved or not.
                        EmergencyRecordEntry mergedMed = new EmergencyRecordEntry();
                        mergedMed.ContentType = EmergencyRecordEntryType.Medication;
                        mergedMed.RawContent = Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(currentMedication);

                        evlerioLastestVersion.Entries.Add(mergedMed);
                    }
                }
            }
        }

        /// <summary>
        /// Reconciles incompatibility entries in the same two passes as the other merges. Matching
        /// uses only the name, compared ignoring case. Deletions go through the manager's service,
        /// and code lookups go through the client emergency-management service resolved below.
        /// </summary>
        private void MergeEmergencyRecordAU(EmergencyRecordManager ehcRecordManager, EmergencyRecordManager evlerioRecordManager, out List<Incompatibility> unknownIncompatibility)
        {
            if (ehcRecordManager == null)
            {
                throw new ArgumentNullException("ehcRecordManager");
            }

            if (evlerioRecordManager == null)
            {
                throw new ArgumentNullException("evlerioRecordManager");
            }

            if (ehcRecordManager.LatestVersion == null || evlerioRecordManager.LatestVersion == null)
            {
                throw new InvalidOperationException();
            }
            // Resolved from the client ServiceManager, not the common one. If it is missing, the
            // helper throws before any local incompatibility is deleted.
            Dorrezo.Evlerio.Client.Services.IEmergencyManagementService emService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IEmergencyManagementService>();
            if (emService == null)
            {
                throw new InvalidOperationException("em service not found.");
            }

            unknownIncompatibility = new List<Incompatibility>();
            List<Incompatibility> ehcRecordAUs = ehcRecordManager.GetAUs();
            List<Incompatibility> evlerioRecordAUs = evlerioRecordManager.GetAUs();

            EmergencyRecordVersion evlerioLatestVersion = evlerioRecordManager.LatestVersion;
            EmergencyRecordVersion ehcLatestVersion = ehcRecordManager.LatestVersion;

            // Backward iteration keeps indices valid across RemoveAt.
            for (int i = evlerioLatestVersion.Entries.Count - 1; i >= 0; --i)
            {
                if (evlerioLatestVersion.Entries[i].ContentType == EmergencyRecordEntryType.Incompatibility)
                {
                    Incompatibility au = EmergencyRecordManager.GetContentFromEmergencyRecordEntry<Incompatibility>(evlerioLatestVersion.Entries[i]);
                    Incompatibility ehcExistingAU = null;

                    foreach (Incompatibility iAU in ehcRecordAUs)
                    {

                        if (string.Compare(iAU.IncompatibilityName, au.IncompatibilityName, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                        {
                            ehcExistingAU = iAU;
                            break;
                        }
                    }

                    if (ehcExistingAU == null)
                    {
                        // Removed on the backend immediately, by the local entry's id, and then
                        // from the in-memory version.
                        evlerioRecordManager.EmService.DeleteIncompatibility(au.IncompatibilityId, evlerioRecordManager.Owner);
                        evlerioLatestVersion.Entries.RemoveAt(i);
                    }
                    else
                    {
                        // Only external finding, medication name and reaction come from ehc. The
                        // local id and name are kept.
                        au.ExternalFinding = ehcExistingAU.ExternalFinding;
                        au.MedicationName = ehcExistingAU.MedicationName;
                        au.Reaction = ehcExistingAU.Reaction;

                        evlerioLatestVersion.Entries[i].RawContent = Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(au);
                    }
                }
            }

            // Second pass: appends ehc incompatibilities whose name has no local counterpart.
            for (int i = ehcLatestVersion.Entries.Count - 1; i >= 0; --i)
            {
                if (ehcLatestVersion.Entries[i].ContentType == EmergencyRecordEntryType.Incompatibility)
                {
                    Incompatibility iAU = EmergencyRecordManager.GetContentFromEmergencyRecordEntry<Incompatibility>(ehcLatestVersion.Entries[i]);
                    Incompatibility evlerioExistingAU = null;

                    foreach (Incompatibility au in evlerioRecordAUs)
                    {

                        if (string.Compare(iAU.IncompatibilityName, au.IncompatibilityName, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                        {
                            evlerioExistingAU = au;
                            break;
                        }
                    }

                    if (evlerioExistingAU == null)
                    {
                        // Takes a leading code before " -" from the name. The code is one letter
                        // and two digits, then an optional dot and optionally one or two digits, a
                        // hyphen, or a digit followed by a hyphen. For example, "J45.0 - text"
                        // gives "J45.0" and "A01 - text" gives "A01". A name without the spaces
                        // and hyphen after the code gives an empty string.
                        string number = System.Text.RegularExpressions.Regex.Match(iAU.IncompatibilityName, @"^([a-zA-Z]{1}[0-9]{2}\.?([0-9]{1,2}|[-]|([0-9][-]))?) +-{1}.*$").Groups[1].Value;

                        // A code counts as known only when the lookup returns an incompatibility.
                        // An empty code skips the lookup and is reported as unknown.
                        if (!string.IsNullOrEmpty(number) && emService.GetIncompatibilityByCode(number, evlerioRecordManager.Owner) != null)
                        {
                            iAU.WhoDiagnosisCode = number;
                        }
                        else
                        {
                            unknownIncompatibility.Add(iAU);
                        }

                        // Known and unknown incompatibilities are both appended to the local
                        // version.
                        EmergencyRecordEntry mergedAU = new EmergencyRecordEntry();
                        mergedAU.ContentType = EmergencyRecordEntryType.Incompatibility;
                        mergedAU.RawContent = Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(iAU);

                        evlerioLatestVersion.Entries.Add(mergedAU);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the local record's contact-to-notify fields. When every name and telephone field in
        /// both records is empty, it falls back to the patient's stored emergency contact.
        /// Otherwise the three ehc values are copied onto the local record.
        /// </summary>
        private void MergeEmergencyContactToNotify(EmergencyRecordManager ehcRecordManager, EmergencyRecordManager evlerioRecordManager)
        {
            if (ehcRecordManager == null)
            {
                throw new ArgumentNullException("ehcRecordManager");
            }

            if (evlerioRecordManager == null)
            {
                throw new ArgumentNullException("evlerioRecordManager");
            }

            if (string.IsNullOrEmpty(ehcRecordManager.Record.ContactToNotify.Name) && //there is no data for contactToNotify in the ehc, we want to use evlerio data
            string.IsNullOrEmpty(ehcRecordManager.Record.ContactToNotify.Telephone) &&
            string.IsNullOrEmpty(ehcRecordManager.Record.ContactToNotify.Telephone2) &&
            string.IsNullOrEmpty(evlerioRecordManager.Record.ContactToNotify.Name) && //there is NO data for contactToNotify in Evlerio, we want to use the most recent emergency contact - or keep contactToNotify empty
            string.IsNullOrEmpty(evlerioRecordManager.Record.ContactToNotify.Telephone) &&
            string.IsNullOrEmpty(evlerioRecordManager.Record.ContactToNotify.Telephone2))
            {
                // With no stored emergency contact, the local fields are left empty.
                Contact emergencyContact = evlerioRecordManager.PmService.GetEmergencyContactByPatientID(evlerioRecordManager.PatientID, evlerioRecordManager.Owner);
                if (emergencyContact == null)
                {
                    return;
                }
                // Formats "Name, FirstName, (Title)" and then strips ", ()" when the title is
                // empty. For example, name "N", first name "F" and an empty title give "N, F".
                // With title "T" the result is "N, F, (T)".
                evlerioRecordManager.Record.ContactToNotify.Name = System.Text.RegularExpressions.Regex.Replace(string.Format("{0}, {1}, ({2})", emergencyContact.Name, emergencyContact.FirstName, emergencyContact.Title), @", \(\)", string.Empty);
                evlerioRecordManager.Record.ContactToNotify.Telephone = emergencyContact.Telephone;
                evlerioRecordManager.Record.ContactToNotify.Telephone2 = emergencyContact.Telephone2;

                return;
            }
            else
            {
                //we want to use ehc data always
                evlerioRecordManager.Record.ContactToNotify.Name = ehcRecordManager.Record.ContactToNotify.Name;
                evlerioRecordManager.Record.ContactToNotify.Telephone = ehcRecordManager.Record.ContactToNotify.Telephone;
                evlerioRecordManager.Record.ContactToNotify.Telephone2 = ehcRecordManager.Record.ContactToNotify.Telephone2;
            }
        }

        /// <summary>
        /// Resolves the KVK for the current quarter and passes it to the KVK overload. If the
        /// patient-management service or the KVK is missing, it returns null with empty out lists
        /// and leaves recordChanged as the caller passed it.
        /// </summary>
        public EmergencyRecord GetActualizedMergedEmergencyRecord(long patientID,
                                                                  out List<EmergencyDiagnosisOps> unknownDiagnosisOps,
                                                                  out List<EmergencyMedication> unknownMedication,
                                                                  out List<Incompatibility> unknownIncompatibilities,
                                                                  IWin32Window owner, ref bool? recordChanged)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            IPatientManagementService pmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientManagementService>();
            if (pmService != null)
            {
                // Looks up the KVK for the quarter containing the current local time. The third
                // argument is passed as true.
                KVK kvk = pmService.GetKvkForQuarter(patientID, DateTime.Now, true, owner);

                if (kvk != null)
                {
                    return GetActualizedMergedEmergencyRecord(kvk, out unknownDiagnosisOps, out unknownMedication, out unknownIncompatibilities, owner, ref recordChanged);
                }
            }

            // The fallback still assigns all three out lists, so callers can iterate them without
            // a null check.
            unknownDiagnosisOps = new List<EmergencyDiagnosisOps>();
            unknownIncompatibilities = new List<Incompatibility>();
            unknownMedication = new List<EmergencyMedication>();
            return null;
        }

        /// <summary>
        /// Convenience overload that discards the unknown-item lists and the change flag. Callers
        /// get only the record, or null when no KVK was found.
        /// </summary>
        public EmergencyRecord GetActualizedMergedEmergencyRecord(long patientID, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            List<EmergencyDiagnosisOps> dummy1 = null;
            List<EmergencyMedication> dummy2 = null;
            List<Incompatibility> dummy3 = null;
            // Starts as null. It stays null whenever the merge path returns before comparing the
            // two records.
            bool? dummy4 = null;
            return GetActualizedMergedEmergencyRecord(patientID, out dummy1, out dummy2, out dummy3, owner, ref dummy4);
        }

        /// <summary>
        /// Returns the patient record entry linked to an emergency record id, as the backend
        /// supplies it.
        /// </summary>
        public PatientRecordEntry GetRecordEntryFromEmergencyRecordID(long emergencyRecordID, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                return emService.GetRecordEntryFromEmergencyRecordID(emergencyRecordID);
            }
        }

        /// <summary>
        /// Removes the linked patient record entry on the backend. The emergency record itself is
        /// addressed only by id here.
        /// </summary>
        public void DeleteRecordEntryByEmergencyRecordID(long emergencyRecordID, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                emService.DeleteRecordEntryByEmergencyRecordID(emergencyRecordID);
            }
        }

        /// <summary>
        /// A null code throws ArgumentNullException. An empty string is passed on to the backend.
        /// </summary>
        public Incompatibility GetIncompatibilityByCode(string code, IWin32Window owner)
        {
            if (code == null)
            {
                throw new ArgumentNullException("code");
            }

            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                return emService.GetIncompatibilityByCode(code);
            }
        }

        /// <summary>
        /// Deletes a single record entry by its id on the backend. In-memory versions holding that
        /// entry are not updated.
        /// </summary>
        public void DeleteEmergencyRecordEntryByID(long entryID, IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            using (Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService emService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement.IEmergencyManagementService>())
            {
                emService.DeleteEmergencyRecordEntryByID(entryID);
            }
        }

        /// <summary>
        /// Adds the emergency data view to the active document at most once, then activates it.
        /// Without an active child window it does nothing.
        /// </summary>
        public void OpenOrCreateEmergencyDataView()
        {
            if (LayoutManager.ActiveChildWindow == null)
            {
                return;
            }

            try
            {
                // Checking by key first means repeated calls reuse the existing view instead of
                // adding another one under the same key.
                if (!LayoutManager.ActiveChildWindow.Document.SubViewExists(EmergencyDataView.DefaultKey))
                {
                    EmergencyDataView emergencyDataView = new EmergencyDataView();

                    // Add EmergencyDataView to the document
                    LayoutManager.ActiveChildWindow.AddSubView(EmergencyDataView.DefaultKey, emergencyDataView, SR.EmergencyData);
                }
            }
            catch (Exception ex)
            {
                // Failures while creating or adding the view are only written to Trace. The method
                // does not rethrow.
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            finally
            {
                // Runs even after a failed add, so activation is attempted whether or not the view
                // was just created.
                LayoutManager.ActiveChildWindow.ActivateSubView(EmergencyDataView.DefaultKey);
            }
        }

        #endregion
    }
}
