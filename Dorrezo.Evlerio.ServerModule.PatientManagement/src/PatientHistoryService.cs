/*
 * A web service for patient history. Creating an entry, listing a patient's history, deleting it
 * and reading the dates of the latest entries are each passed to DataAccessPatientHistory over a
 * DbContext created and disposed inside the call. No transaction is opened, and exceptions reach
 * the caller as thrown, unlike the SoapException conversion in KvkService.
 */
using System;
using System.Web.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common.Data;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.ServerModule.PatientManagement
{
    [WebService(Name = "PatientHistoryService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class PatientHistoryService : IPatientHistoryService, IDisposable
    {
        #region IPatientHistoryService Members

        public void CreatePatientHistoryEntry(PatientHistoryEntry entry)
        {
            using (DbContext dbContext = new DbContext())
            {
                new DataAccessPatientHistory(dbContext).
                    CreatePatientHistoryEntry(entry);
            }
        }

        public PatientHistoryEntry[] GetPatientHistory(long patientID)
        {
            using (DbContext dbContext = new DbContext())
            {
                return new DataAccessPatientHistory(dbContext).
                    GetPatientHistory(patientID);
            }
        }

        /// <summary>
        /// There is no per-entry delete here; the only key passed is the patient ID.
        /// </summary>
        public void DeletePatientHistory(long patientID)
        {
            using (DbContext dbContext = new DbContext())
            {
                new DataAccessPatientHistory(dbContext).
                    DeletePatientHistory(patientID);
            }
        }

        public LastPatientHistoryEntryDates GetLastPatientHistoryEntryDates(long patientID)
        {
            using (var dbContext = new DbContext())
            {
                return new DataAccessPatientHistory(dbContext).GetLastPatientHistoryEntryDates(patientID);
            }
        }
        
        #endregion

        /// <summary>
        /// Has no body; each method releases its own DbContext.
        /// </summary>
        public void Dispose()
        {

        }
    }
}
