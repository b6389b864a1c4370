using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.EmergencyManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement;

namespace Dorrezo.Evlerio.ServerModule.EmergencyManagement
{
    /// <summary>
    /// A patient's emergency data (Notfalldaten): the emergency record with its signed versions,
    /// emergency medications, diagnoses/operations and incompatibilities (080 and 039/049 through
    /// 083's proxy), over 103's EmDatabaseAccess.
    /// </summary>
    [WebService(Name = "EmergencyManagementService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class EmergencyManagementService : IEmergencyManagementService
    {
        public long InsertEmergencyMedication(EmergencyMedication emergencyMedication)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).InsertEmergencyMedication(emergencyMedication);
        }

        public EmergencyMedication CheckEmergencyMedicationExistsForPatientID(string pharmaceuticalCentralNumber, long patientID)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).GetEmergencyMedicationByPatientID(pharmaceuticalCentralNumber, patientID);
        }

        public EmergencyMedication[] GetEmergencyMedicationsByPatientID(long patientID)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).GetEmergencyMedicationsByPatientID(patientID).ToArray();
        }

        public EmergencyRecordVersion GetLatestEmergencyRecordVersion(long patientID)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).GetLatestEmergencyRecordVersion(patientID);
        }

        public EmergencyRecord GetExactEmergencyRecordVersion(long emergencyRecordID, int version)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).GetExactEmergencyRecordVersion(emergencyRecordID, version);
        }

        public EmergencyRecord GetLatestEmergencyRecord(long patientID)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).GetLatestEmergencyRecord(patientID);
        }

        public EmergencyRecord[] GetEmergencyRecordsByFilter(EmergencyRecordSearchFilter filter)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).GetEmergencyRecordsByFilter(filter).ToArray();
        }

        public long InsertEmergencyDiagnosisOps(EmergencyDiagnosisOps emergencyDiagnosisOps)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).InsertEmergencyDiagnosisOps(emergencyDiagnosisOps);
        }

        public void UpdateEmergencyDiagnosisOps(EmergencyDiagnosisOps emergencyDiagnosisOps)
        {
            using (DbContext db = new DbContext())
                new EmDatabaseAccess(db).UpdateEmergencyDiagnosisOps(emergencyDiagnosisOps);
        }

        public void DeleteEmergencyDiagnosisOps(long emergencyDiagnosisOpsId)
        {
            using (DbContext db = new DbContext())
                new EmDatabaseAccess(db).DeleteEmergencyDiagnosisOps(emergencyDiagnosisOpsId);
        }

        public EmergencyDiagnosisOps[] GetEmergencyDiagnosisOpsOfPatient(long patientId)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).GetEmergencyDiagnosisOpsOfPatient(patientId).ToArray();
        }

        public long InsertIncompatibility(Incompatibility incompatibility)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).InsertIncompatibility(incompatibility);
        }

        public void UpdateIncompatibility(Incompatibility incompatibility)
        {
            using (DbContext db = new DbContext())
                new EmDatabaseAccess(db).UpdateIncompatibility(incompatibility);
        }

        public void DeleteIncompatibility(long incompatibilityId)
        {
            using (DbContext db = new DbContext())
                new EmDatabaseAccess(db).DeleteIncompatibility(incompatibilityId);
        }

        public Incompatibility[] GetIncompatibilitiesOfPatient(long patientId)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).GetIncompatibilitiesOfPatient(patientId).ToArray();
        }

        public Incompatibility[] GetEmergencyIncompatibilitiesOfPatient(long patientId)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).GetEmergencyIncompatibilitiesOfPatient(patientId).ToArray();
        }

        /// <summary>
        /// Stores the record, its new versions and their entries (and the patient record entry,
        /// where asked for) in one transaction; returns the record with its ids.
        /// </summary>
        public EmergencyRecord SaveEmergencyRecordHistorical(EmergencyRecord emergencyRecord, bool patientRecordEntryRequested, long costCenterID, long careProviderID)
        {
            InTransaction(da => da.SaveEmergencyRecordHistorical(emergencyRecord, patientRecordEntryRequested, costCenterID, careProviderID));
            return emergencyRecord;
        }

        public void DeleteEmergencyRecordByPatientID(long patientID)
        {
            InTransaction(da => da.DeleteEmergencyRecordByPatientID(patientID));
        }

        public void DeleteEmergencyMedicationByID(long medicationID)
        {
            using (DbContext db = new DbContext())
                new EmDatabaseAccess(db).DeleteEmergencyMedicationByID(medicationID);
        }

        public EmergencyMedication GetEmergencyMedicationByID(long medicationID)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).GetEmergencyMedicationByID(medicationID);
        }

        public PatientRecordEntry GetRecordEntryFromEmergencyRecordID(long emergencyRecordID)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).GetRecordEntryFromEmergencyRecordID(emergencyRecordID);
        }

        public void DeleteRecordEntryByEmergencyRecordID(long emergencyRecordID)
        {
            InTransaction(da => da.DeleteRecordEntryByEmergencyRecordID(emergencyRecordID));
        }

        public Incompatibility GetIncompatibilityByCode(string code)
        {
            using (DbContext db = new DbContext())
                return new EmDatabaseAccess(db).GetIncompatibilityByCode(code);
        }

        public void DeleteEmergencyRecordEntryByID(long entryID)
        {
            using (DbContext db = new DbContext())
                new EmDatabaseAccess(db).DeleteEmergencyRecordEntryByID(entryID);
        }

        public void Dispose()
        {
        }

        /// <summary>Runs a write of several rows in one transaction; a failure rolls it back.</summary>
        private static void InTransaction(Action<EmDatabaseAccess> write)
        {
            using (DbContext db = new DbContext())
            {
                try
                {
                    db.BeginTransaction();
                    write(new EmDatabaseAccess(db));
                    db.Commit();
                }
                catch (Exception exc)
                {
                    db.Rollback();
                    throw new SoapException(exc.Message, new System.Xml.XmlQualifiedName(exc.GetType().Name));
                }
            }
        }
    }
}
