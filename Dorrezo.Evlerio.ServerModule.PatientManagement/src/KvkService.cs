/*
 * A web service for patients' KVK records. Insert, update, delete and the lookups are each passed
 * to DataAccessKvk over a DbContext opened and disposed per call. Any exception they throw is
 * turned into a SoapException with the client fault code, carrying only the original message.
 * MatchPatientsWithKVK searches patients through DataAccessPatient scoped to the current user's
 * organisation, trying exact KVK matches first and falling back to a name and birth-date search.
 * Its exceptions pass through unconverted.
 */
using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common.Data;
using Microsoft.Web.Services3;


namespace Dorrezo.Evlerio.ServerModule.PatientManagement
{
    [WebService(Name = "KvkService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class KvkService : IKvkService, IDisposable
    {
        #region IKvkService Members

        public long InsertKVK(KVK kvk)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessKvk da = new DataAccessKvk(dbContext);
                    return da.InsertKVK(kvk);
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is kept; the original exception type and stack trace are
                // dropped, and every failure is reported as a client fault.
                throw new SoapException(ex.Message, SoapException.ClientFaultCode);
            }
        }

        /// <summary>
        /// Same wrapping as InsertKVK; creating the patient and the KVK is left entirely to
        /// DataAccessKvk, with no transaction opened here.
        /// </summary>
        public Patient CreateNewPatientAndKvk(KVK kvk)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessKvk da = new DataAccessKvk(dbContext);
                    return da.CreateNewPatientAndKvk(kvk);
                }
            }
            catch (Exception ex)
            {
                throw new SoapException(ex.Message, SoapException.ClientFaultCode);
            }
        }

        public void UpdateKVK(KVK kvk)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessKvk da = new DataAccessKvk(dbContext);
                    da.UpdateKVK(kvk);
                }
            }
            catch (Exception ex)
            {
                throw new SoapException(ex.Message, SoapException.ClientFaultCode);
            }
        }

        public void DeleteKVK(long kvkId, long patientId)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessKvk da = new DataAccessKvk(dbContext);
                    da.DeleteKVK(kvkId, patientId);
                }
            }
            catch (Exception ex)
            {
                throw new SoapException(ex.Message, SoapException.ClientFaultCode);
            }
        }

        /// <summary>
        /// fuzzy and dateInQuarter are passed through unchanged; how the date is mapped to a
        /// quarter is up to DataAccessKvk.
        /// </summary>
        public KVK GetKvkForQuarter(long patientID, long costCenterID, DateTime dateInQuarter, bool fuzzy)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessKvk da = new DataAccessKvk(dbContext);
                    return da.GetKvkForQuarter(patientID, costCenterID, dateInQuarter, fuzzy);
                }
            }
            catch (Exception ex)
            {
                throw new SoapException(ex.Message, SoapException.ClientFaultCode);
            }
        }

        public KVK[] GetAllKvkByPatientID(long patientID, bool includeDeleted)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    DataAccessKvk da = new DataAccessKvk(dbContext);
                    // Turns the collection returned by the DAL into an array for the service
                    // contract.
                    return da.GetAllKvkByPatientID(patientID, includeDeleted).ToArray();
                }
            }
            catch (Exception ex)
            {
                throw new SoapException(ex.Message, SoapException.ClientFaultCode);
            }
        }

        public KVK GetKvkByID(long kvkID)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    var da = new DataAccessKvk(dbContext);
                    return da.GetKvkByID(kvkID);
                }
            }
            catch (Exception ex)
            {
                throw new SoapException(ex.Message, SoapException.ClientFaultCode);
            }
        }

       
        /// <summary>
        /// Returns an empty list, not null, when neither search finds anything, and has no
        /// SoapException translation.
        /// </summary>
        public List<EvaluatedKVKSearchResult> MatchPatientsWithKVK(KVK kvk)
        {
            var matches = new List<EvaluatedKVKSearchResult>();

            using (var dbContext = new DbContext())
            {
                // Scopes the patient data access to the current user's organisation ID, read from
                // World.Instance and cast to Party; the cast throws if Organisation is not a
                // Party.
                var da = new DataAccessPatient(dbContext, ((Party)World.Instance.CurrentUser.Organisation).ID);

                var ikSet = da.GetAllIKsForVKNR(kvk.VKNR);

                // search for exactly those KVKs with the provided membership number
                var kvks = da.FindKvksToIKList(kvk.CostCenterId, ikSet, kvk.MembershipID);
                // Retries with the historical KVK number only when the membership ID found nothing
                // and a historical number is set. For example, 0 hits for MembershipID and 2 for
                // HistoricalKVKNumber give 2 Exact results.
                if (kvks.Length == 0 && !string.IsNullOrEmpty(kvk.HistoricalKVKNumber))
                {
                    kvks = da.FindKvksToIKList(kvk.CostCenterId, ikSet, kvk.HistoricalKVKNumber);
                }

                if (kvks.Length > 0)
                {
                    foreach (var kvkEntry in kvks)
                    {
                        // Each matched KVK entry becomes a Patient built from that entry.
                        var mp = new Patient(kvkEntry);
                        var pkr = new EvaluatedKVKSearchResult();
                        pkr.MatchedPatient = mp;
                        pkr.MatchQuality = KVKMatchQuality.Exact;
                        matches.Add(pkr);
                    }
                }

                // The name and birth-date search runs only when there is no exact match, so Exact
                // and Poor results never mix. For example, 0 KVK hits and 3 patients matching
                // kvk.Name, kvk.FirstName and kvk.DateOfBirth give 3 Poor results.
                if (matches.Count == 0)
                {
                    // search for patients with the supplied name and birthday
                    var patients = da.FindPatient(kvk.CostCenterId, null, kvk.Name, kvk.FirstName, 
                        null, null, null, null, null, null, null, kvk.DateOfBirth, -1, null);
                    foreach (var patient in patients)
                    {
                        var pkr = new EvaluatedKVKSearchResult();
                        pkr.MatchedPatient = patient;
                        pkr.MatchQuality = KVKMatchQuality.Poor;
                        matches.Add(pkr);
                    }
                }
            }

            return matches;
        }
       

        #endregion
        /// <summary>
        /// Has no body; nothing is held between calls.
        /// </summary>
        public void Dispose()
        {

        }

    }
}
