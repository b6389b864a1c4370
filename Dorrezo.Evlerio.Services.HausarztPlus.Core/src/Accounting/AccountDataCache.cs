/*
 * Holds one snapshot of accounting data in memory and answers lookups against it. The constructor
 * creates the data access object and an empty response. LoadAccountingData then replaces that
 * response with what the data access returns for a request. Every getter scans one list of the
 * current snapshot from start to end. Single lookups return the first match or null, and list
 * lookups return all matches in stored order. CachedData exposes the same snapshot, and Dispose
 * forwards to it.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common;

using Data = Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting
{
    public class AccountDataCache
    {
        /// <summary>
        /// Built once from the constructor's context and used only by LoadAccountingData to fetch a
        /// new snapshot.
        /// </summary>
        private Dorrezo.Evlerio.Dal.HausarztPlus.AccountingDataAccess _AccountingDataAccess;
        /// <summary>
        /// The snapshot every query reads from; each load replaces it as a whole rather than
        /// merging into it.
        /// </summary>
        private Dorrezo.Evlerio.Beo.HausarztPlus.AccountingDataCacheResponse _AccountingDataCacheResponse;


        public AccountDataCache(Data.DbContext dbContext)
        {
            Guard.ArgumentNotNull(dbContext, "dbContext");

            _AccountingDataAccess = new AccountingDataAccess(dbContext);
            _AccountingDataCacheResponse = new AccountingDataCacheResponse();
        }

        /// <summary>
        /// Hands out the live snapshot object itself, so a reference taken before a later
        /// LoadAccountingData keeps pointing at the older response.
        /// </summary>
        public AccountingDataCacheResponse CachedData
        {
            get { return _AccountingDataCacheResponse; }
        }

        /// <summary>
        /// Returns a new list on every call, empty if nothing matches. With withAccounted false, a
        /// Schein whose Accounted is true is skipped, while unaccounted ones are kept either way.
        /// </summary>
        public List<IvSchein> GetAllIvScheineOfPatient(long patientId, bool withAccounted)
        {
            List<IvSchein> scheinList = new List<IvSchein>();

            for (int i = 0; i < _AccountingDataCacheResponse.Scheine.Count; i++)
            {
                // The cache holds the Scheine of every kind; only IvScheine are taken.
                IvSchein ivSchein = _AccountingDataCacheResponse.Scheine[i] as IvSchein;
                if (ivSchein != null && ivSchein.PatientId == patientId)
                {
                    if (withAccounted || ivSchein.Accounted == false)
                    {
                        scheinList.Add(ivSchein);
                    }
                }
            }

            return scheinList;
        }

        /// <summary>
        /// With a null referenceDate, every participation of the provider is returned regardless of
        /// its period. Otherwise only those whose period contains the date, bounds included, are
        /// kept. In that case ParticipationFrom must have a value for each of the provider's
        /// entries, since .Value is read without a check.
        /// </summary>
        public List<CareProviderParticipation> GetCareProviderParticipations(long careProviderId, DateTime? referenceDate)
        {
            List<CareProviderParticipation> careProviderParticipations = new List<CareProviderParticipation>();

            for (int i = 0; i < _AccountingDataCacheResponse.CareProviderParticipations.Count; i++)
            {
                if (_AccountingDataCacheResponse.CareProviderParticipations[i].CareProviderId == careProviderId)
                {
                    if (referenceDate != null)
                    {
                        DateTime participationFrom = _AccountingDataCacheResponse.CareProviderParticipations[i].ParticipationFrom.Value;
                        DateTime? referenceValue = referenceDate;
                        if (participationFrom <= referenceValue)
                        {
                            referenceValue = referenceDate;
                            // An open-ended participation gets the reference date itself as its
                            // end, so it passes once it has started. Example: start in January, no
                            // end, reference date in March gives January <= March and March <=
                            // March, so it is included. The same entry ending in February is
                            // excluded.
                            DateTime until = (_AccountingDataCacheResponse.CareProviderParticipations[i].ParticipationUntil.HasValue)
                                ? _AccountingDataCacheResponse.CareProviderParticipations[i].ParticipationUntil.Value
                                : referenceDate.Value;

                            if (referenceValue <= until)
                            {
                                careProviderParticipations.Add(_AccountingDataCacheResponse.CareProviderParticipations[i]);
                            }
                        }
                    }
                    else
                    {
                        careProviderParticipations.Add(_AccountingDataCacheResponse.CareProviderParticipations[i]);
                    }
                }
            }

            return careProviderParticipations;
        }

        /// <summary>
        /// Reads the separate HistoricLeistungen list, not the current Leistungen that
        /// GetLeistungenByScheinId searches.
        /// </summary>
        public List<Leistung> GetHistoricLeistungenByScheinId(long scheinId)
        {
            List<Leistung> resultList = new List<Leistung>();

            for (int i = 0; i < _AccountingDataCacheResponse.HistoricLeistungen.Count; i++)
            {
                if (_AccountingDataCacheResponse.HistoricLeistungen[i].ScheinId == scheinId)
                {
                    resultList.Add(_AccountingDataCacheResponse.HistoricLeistungen[i]);
                }
            }

            return resultList;
        }

        /// <summary>
        /// Returns the first card whose KVKID equals the id, or null when none matches.
        /// </summary>
        public KVK GetInsuranceCardById(long insuranceCardId)
        {
            for (int i = 0; i < _AccountingDataCacheResponse.KVKs.Count; i++)
            {
                if (_AccountingDataCacheResponse.KVKs[i].KVKID == insuranceCardId)
                {
                    return _AccountingDataCacheResponse.KVKs[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Matches on ScheinId across Scheine of every kind and stops at the first hit. If that
        /// Schein is not an IvSchein, the cast yields null and no further entries are checked.
        /// </summary>
        public IvSchein GetIvScheinById(long scheinId)
        {
            for (int i = 0; i < _AccountingDataCacheResponse.Scheine.Count; i++)
            {
                if (_AccountingDataCacheResponse.Scheine[i].ScheinId == scheinId)
                {
                    return _AccountingDataCacheResponse.Scheine[i] as IvSchein;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first current Leistung with the given id, or null; historic Leistungen are
        /// not searched.
        /// </summary>
        public Leistung GetLeistungById(long leistungId)
        {
            for (int i = 0; i < _AccountingDataCacheResponse.Leistungen.Count; i++)
            {
                if (_AccountingDataCacheResponse.Leistungen[i].LeistungId == leistungId)
                {
                    return _AccountingDataCacheResponse.Leistungen[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Collects every current Leistung of the Schein in stored order; the result is empty if
        /// none match.
        /// </summary>
        public List<Leistung> GetLeistungenByScheinId(long scheinId)
        {
            List<Leistung> resultList = new List<Leistung>();

            for (int i = 0; i < _AccountingDataCacheResponse.Leistungen.Count; i++)
            {
                if (_AccountingDataCacheResponse.Leistungen[i].ScheinId == scheinId)
                {
                    resultList.Add(_AccountingDataCacheResponse.Leistungen[i]);
                }
            }

            return resultList;
        }

        /// <summary>
        /// Returns the first patient whose PatientID matches, or null.
        /// </summary>
        public Patient GetPatientById(long patientId)
        {
            for (int i = 0; i < _AccountingDataCacheResponse.Patients.Count; i++)
            {
                if (_AccountingDataCacheResponse.Patients[i].PatientID == patientId)
                {
                    return _AccountingDataCacheResponse.Patients[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Looks up one participation by its own PatientParticipationId, not by patient, and
        /// returns null when none matches.
        /// </summary>
        public PatientParticipation GetPatientParticipationsById(long patientParticipationsId)
        {
            for (int i = 0; i < _AccountingDataCacheResponse.PatientParticipations.Count; i++)
            {
                if (_AccountingDataCacheResponse.PatientParticipations[i].PatientParticipationId == patientParticipationsId)
                {
                    return _AccountingDataCacheResponse.PatientParticipations[i];
                }
            }

            return null;
        }

        public List<PatientParticipation> GetPatientParticipationsByPatientId(long patientId)
        {
            List<PatientParticipation> resultList = new List<PatientParticipation>();
            // The count is read once before the loop, so the loop covers exactly the entries
            // present at the start of the call.
            int Count = _AccountingDataCacheResponse.PatientParticipations.Count;
            PatientParticipation patientParticipation = null;

            for (int i = 0; i < Count; i++)
            {
                patientParticipation = _AccountingDataCacheResponse.PatientParticipations[i];
                
                if (patientParticipation.PatientId == patientId)
                {
                    resultList.Add(patientParticipation);
                }
            }

            return resultList;
        }

        /// <summary>
        /// Fetches the whole data set for the request in one call. Lists obtained from the getters
        /// before this call still hold entries from the previous snapshot.
        /// </summary>
        public void LoadAccountingData(AccountingDataCacheRequest request)
        {
            Guard.ArgumentNotNull(request, "accountingDataCacheRequest");

            _AccountingDataCacheResponse = _AccountingDataAccess.GetAccountingData(request);
        }

        /// <summary>
        /// Filters on the ScheinId of each entry's CustomDiagnosis, so every ScheinDiagnosis in the
        /// snapshot must carry a CustomDiagnosis for this scan to run.
        /// </summary>
        public List<ScheinDiagnosis> GetScheinDiagnosisByScheinId(long scheinId)
        {
            List<ScheinDiagnosis> listScheinDiagnosis = new List<ScheinDiagnosis>();

            for (int i = 0; i < _AccountingDataCacheResponse.ScheinDiagnosis.Count; i++)
            {
                if (_AccountingDataCacheResponse.ScheinDiagnosis[i].CustomDiagnosis.ScheinId == scheinId)
                {
                    listScheinDiagnosis.Add(_AccountingDataCacheResponse.ScheinDiagnosis[i]);
                }
            }

            return listScheinDiagnosis;
        }

        /// <summary>
        /// Permanent diagnoses carry their ScheinId directly and live in PermanentDiagnosisData,
        /// apart from the Schein diagnoses above.
        /// </summary>
        public List<PermanentScheinDiagnosis> GetPermanentDiagnosisByScheinId(long scheinId)
        {
            List<PermanentScheinDiagnosis> listScheinDiagnosis = new List<PermanentScheinDiagnosis>();

            for (int i = 0; i < _AccountingDataCacheResponse.PermanentDiagnosisData.Count; i++)
            {
                if (_AccountingDataCacheResponse.PermanentDiagnosisData[i].ScheinId == scheinId)
                {
                    listScheinDiagnosis.Add(_AccountingDataCacheResponse.PermanentDiagnosisData[i]);
                }
            }

            return listScheinDiagnosis;
        }


        /// <summary>
        /// Disposes only the snapshot currently held; the data access object is left as it is.
        /// </summary>
        public void Dispose()
        {
            _AccountingDataCacheResponse.Dispose();
        }
    }
}
