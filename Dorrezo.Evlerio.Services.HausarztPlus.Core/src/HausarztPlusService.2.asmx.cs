/*
 * Exposes the service's PTV, audit, analysis, Bonusmeldung, HPM and aid-check operations. Most
 * methods follow one pattern: open a DbContext, hand the work to HausarztPlusDataAccess or
 * AccountingDataAccess, and turn any exception into a SoapException that carries the original
 * message and the exception type's name. The HPM operations instead resolve an endpoint through
 * GetHPMHttpAddress and call REST helpers, and GetHpmInformation is reused by the
 * transmission-path and connectivity checks. GetMultiMorbiInformation is the most involved: it
 * filters per-patient rows by contract, groups patients into one request per context, contract,
 * year and quarter, and sends each non-empty request with a pause. The three read-only advice
 * methods and the analysis method log SQL errors and return empty results instead of failing.
 */
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Converter;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using System;
using System.Threading;
using System.Web.Services;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Evlerio.Beo.Accounting;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Security.Wrapper;
using System.Reflection;
using System.Text;
using HPM = Dorrezo.Evlerio.Services.Legacy.Contract.HPM;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using System.Xml;
using Microsoft.Web.Services3;
using System.Net;
using Dorrezo.Evlerio.Beo.Arriba;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Dal.Diagnoses;
using Leistung = Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung;
using System.Security.Cryptography;
using Convert = System.Convert;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;

using Newtonsoft.Json;


#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    public partial class HausarztPlusService : IHausarztPlusService, IDisposable
    {
        #region Teilnehmerverzeichnis (PTV Rest)

        /// <summary>
        /// Liefert die Informationen zu bereitgestellten Teilnehmerverzeichnissen.
        /// </summary>
        public PatientParticipantResponse GetProvidedPatientParticipantInfo(PatientParticipantRequest ppr)
        {
            // The response starts as an empty object, so if the care provider id is not found the
            // caller gets an empty response, not null.
            PatientParticipantResponse ppiR = new PatientParticipantResponse();
            try
            {
                // A null result from FindByID counts as an unknown provider: the REST call is
                // skipped and the empty response from above is returned.
                if (Security.CareProvider.FindByID(ppr.CareProviderId) != null)
                {
                    // The PTV endpoint is resolved on every call, and the practice is identified
                    // by the request's VPID and the BSNR of its cost center. The converter
                    // receives both the REST result and the original request, so it can fill the
                    // response from either one.
                    ppiR = DataConverter.ConvertToPatientParticipantResponse(LiefereBereitgestellteTeilnehmerverzeichnisseRest(GetHPMHttpAddress(HPMConfigurationName.PTV), ppr.VPID,
                       Security.CostCenter.FindByID(ppr.CostCenterId).BSNR, false), ppr);
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether from the security lookups, the REST call or the converter,
                // leaves as a SoapException. Its fault code is the exception's simple type name,
                // for example "WebException", and the inner exception and stack trace are not
                // attached.
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
            return ppiR;
        }

        /// <summary>
        /// Speichert die PTV Meldung in der Datenbank
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public PatientParticipantResponse PTVHistoryToDB(PatientParticipantResponse v)
        {
            // Stays null when v is null, so a null input gives a null result without any write.
            PatientParticipantResponse result = null;
            // The context is created before the null check, so it is created and disposed even
            // when there is nothing to store.
            using (DbContext dbContext = new DbContext())
            {
                if (v != null)
                {
                    try
                    {
                        // Whatever the data access returns after storing is handed back as is.
                        result = new HausarztPlusDataAccess(dbContext).PTVHistoryToDB(v);
                    }
                    catch (Exception ex)
                    {
                        throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gibt eine gespeicherte PTV-Meldung zurück
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public PatientParticipantResponse PTVHistoryFromDB(long Id)
        {
            PatientParticipantResponse result = null;
            using (DbContext dbContext = new DbContext())
            {
                // Ids of zero or below are treated as absent: no query is made and null is
                // returned.
                if (Id > 0)
                {
                    try
                    {
                        result = new HausarztPlusDataAccess(dbContext).PTVHistoryFromDB(Id);
                    }
                    catch (Exception ex)
                    {
                        throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Lists stored PTV messages that match the request. A null request gives an empty list,
        /// not null, and no context is created for it.
        /// </summary>
        public List<PatientParticipantResponse> PTVHistoryGetList(PatientParticipantRequest r)
        {
            List<PatientParticipantResponse> result = new List<PatientParticipantResponse>();
            if (r != null)
            {
                using (DbContext dbContext = new DbContext())
                {
                    try
                    {
                        // The data-access result replaces the empty list created above, so the
                        // caller receives whatever the data access returns.
                        result = new HausarztPlusDataAccess(dbContext).PTVHistoryGetList(r);                        
                    }
                    catch (Exception ex)
                    {
                        throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                    }
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Normalizes a string for comparison. It lowercases with the current culture, removes
        /// plain spaces (other whitespace stays), and then transliterates umlauts and ß. Because
        /// lowercasing comes first, "Ä" also becomes "ae". Example: "Große Straße" becomes
        /// "grossestrasse". A null argument throws at ToLower.
        /// </summary>
        private string GetCompareFormattedString(string s)
        {
            return s.ToLower().Replace(" ", "").Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue").Replace("ß", "ss");
        }

        #region Zusatzdaten zur Abrechnungsprüfung
        /// <summary>
        /// Returns audit logs and additional accounting data for the Leistungen of one Schein.
        /// Cached audit results for the Schein are used first, and a full audit runs only when the
        /// cache has no logs.
        /// </summary>
        public LeistungAdditionalDataResponse GetLeistungAdditionalData(LeistungAdditionalDataRequest leistungAdditionalDataRequest)
        {
            Guard.ArgumentNotNull(leistungAdditionalDataRequest, "leistungAdditionalDataRequest");
            LeistungAdditionalDataResponse result = new LeistungAdditionalDataResponse();
            List<AuditResultLog> auditResultLog = new List<AuditResultLog>();
            // The cache lookup takes an array of Schein ids, so the single id is wrapped in a
            // one-element array.
            AuditCacheDataResponse auditCacheData = GetCachedDataResultsForScheinIds(new long[] { leistungAdditionalDataRequest.ScheinId });
            // A cache entry that exists but holds no audit logs counts as a miss, so the audit is
            // computed again.
            if (auditCacheData != null && auditCacheData.HasAuditResultLogs)
            {
                auditResultLog.AddRange(auditCacheData.AuditResultLogs);
            }
            else
            {
                // The accounting context is scoped to this request alone: its cost center, its
                // Leistungen, its single Schein id and its care provider.
                AccountingDataCacheRequest accountingDataCacheRequest = new AccountingDataCacheRequest(leistungAdditionalDataRequest.CostCenterId);
                accountingDataCacheRequest.Leistungen.AddRange(leistungAdditionalDataRequest.Leistungen);
                accountingDataCacheRequest.ScheinIds.Add(leistungAdditionalDataRequest.ScheinId);
                accountingDataCacheRequest.CareProviderId = leistungAdditionalDataRequest.CareProviderId;
                AccountingContext accountingContext = new AccountingContext(accountingDataCacheRequest);
                // ProcessAudit returns a dictionary, and only its keys (the AuditResultLog
                // entries) are kept. The audit date is the current time and the type is fixed to
                // AccountingType.Accounting; the other literal arguments are passed through
                // unchanged.
                auditResultLog = new List<AuditResultLog>(
                    ProcessAudit(
                        leistungAdditionalDataRequest.CostCenterId,
                        leistungAdditionalDataRequest.CareProviderId,
                        leistungAdditionalDataRequest.Leistungen,
                        DateTime.Now,
                        AccountingType.Accounting,
                        false,
                        string.Empty,
                        accountingContext,
                        true).Keys
                    );
            }
            result.AuditResultLogs = auditResultLog;
            // The additional data is loaded from the request's Leistungen in both branches,
            // whether the logs came from the cache or from a new audit.
            result.LeistungsData = new List<LeistungAdditionalData>(GetLeistungAdditionalAccountingData(leistungAdditionalDataRequest.Leistungen.ToArray()));
            return result;
        }

        /// <summary>
        /// Liefert zu einer Liste von Leistungsrückgaben die entsprechenden Zusatzdaten.
        /// </summary>
        /// <param name="leistungen"></param>
        /// <returns></returns>
        public LeistungAdditionalData[] GetLeistungAdditionalAccountingData(Leistung[] leistungen)
        {
            // A null array is rejected by Guard, while an empty array still reaches the data
            // access.
            Guard.ArgumentNotNull(leistungen, "leistungen");

            List<LeistungAdditionalData> result;
            using (var dbContext = new DbContext())
            {
                using (var dataAccess = new AccountingDataAccess(dbContext))
                {
                    // The array is copied into a new list, and the accounting type is fixed to
                    // Accounting.
                    result = dataAccess.GetLeistungAdditionalAccountingData(new List<Leistung>(leistungen), AccountingType.Accounting);
                }
            }
            return result.ToArray();
        }

        #endregion Zusatzdaten zur Abrechnungsprüfung

        #region Analysen

        /// <summary>
        /// Ermittelt die MultiMorbiAccountingData für Arriba. Anschließend wird für diese eine ClinicalPicture Auswertung erstellt.
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public List<ClinicalPictureResponse> GetMultiMorbiInformation(MultiMorbiInformationRequest r)
        {
            // Stays empty when there are no rows, when no row passes the contract checks, or when
            // no patient has an assured diagnosis.
            List<ClinicalPictureResponse> arribaAnalyseResponseList = new List<ClinicalPictureResponse>();

            try
            {
                using (var dbContext = new DbContext())
                {
                    using (var dataAccess = new AccountingDataAccess(dbContext))
                    {
                        // Each row describes one patient in one Schein. It carries the contract
                        // name, quarter, year, type text, patient details and the special cypher
                        // count.
                        var mmad = dataAccess.GetMultiMorbiInformation(r);

                        if (mmad != null && mmad.Count > 0)
                        {
                            var patientDataAccess = new DataAccessPatient(dbContext);
                            var scheinDiagnosisDataAccess = new ScheinDiagnosisData(dbContext);
                            var permanentDiagnosisDataAccess = new PermanentDiagnosisData(dbContext);
                            var clinicalPictureRequestList = new List<ClinicalPicturePatientRequest>();

                            foreach (var i in mmad)
                            {

                                // The row's quarter number is cast to QuarterIndex, and the start
                                // date of that quarter becomes the reference date for the contract
                                // lookup, the software-function checks and the context lookup.
                                DateTime quarterDate = new Quarter((QuarterIndex)i.Quarter, i.Year).GetStartDate();

                                // The contract is looked up by cost center, identifying name and
                                // quarter start. A null result skips the row silently.
                                var contractByName = Security.World.Instance.IntegratedCareContracts.
                                            getIntegratedCareContract(r.CostCenterId, i.IdentifyingName, quarterDate);

                                // Sonst: Analysekontrakte können zu anderen Kostenträgern gehören.
                                if (contractByName != null)
                                {
                                    // A row is kept only if, at the quarter start and for this
                                    // cost center, the contract has at least one of the two listed
                                    // software functions.
                                    if (contractByName.hasSoftwareFunction(r.CostCenterId, "ABRD966", quarterDate) ||
                                         contractByName.hasSoftwareFunction(r.CostCenterId, "ABRD1546", quarterDate))
                                    {
                                        // The context is chosen from the row's TypeText at the
                                        // quarter start, and its ContextCode becomes part of the
                                        // grouping key.
                                        var clinicalPictureContext = contractByName.ClinicalPictures.FindContextBy(i.TypeText, quarterDate);

                                        // Rows are grouped by context code, contract name, year
                                        // and quarter. Example: two rows for the same contract and
                                        // context in year 2020, quarter 1, share one request with
                                        // two patients, while a row for quarter 2 opens a second
                                        // request.
                                        var clinicalPictureRequest = clinicalPictureRequestList.Find(p =>
                                        {
                                            if (p.Context.Equals(clinicalPictureContext.ContextCode) && p.Contract.Equals(i.IdentifyingName))
                                            {
                                                if (p.Year.Equals(i.Year))
                                                {
                                                    return p.Quarter.Equals(i.Quarter);
                                                }
                                            }
                                            return false;
                                        });

                                        if (clinicalPictureRequest == null)
                                        {
                                            // A new request gets its cost center and care provider
                                            // from the incoming request, and its key fields from
                                            // the current row.
                                            clinicalPictureRequest = new ClinicalPicturePatientRequest();
                                            clinicalPictureRequest.Context = clinicalPictureContext.ContextCode;
                                            clinicalPictureRequest.Contract = i.IdentifyingName;
                                            clinicalPictureRequest.CostCenterId = r.CostCenterId;
                                            clinicalPictureRequest.CareProviderId = r.CareProviderId;
                                            clinicalPictureRequest.Quarter = i.Quarter;
                                            clinicalPictureRequest.Year = i.Year;
                                            clinicalPictureRequestList.Add(clinicalPictureRequest);
                                        }

                                        var clinicalPicturePatient = new ClinicalPicturePatient();
                                        clinicalPicturePatient.PatientId = i.PatientId.ToString();

                                        // The display name has the form "Name, FirstName,
                                        // BirthDate (PatientNumber)". The birth date and its comma
                                        // are left out when the birth date is empty; otherwise the
                                        // date is formatted with ConvertUtil.FormatDateWithDots.
                                        StringBuilder sb = new StringBuilder(i.PatientName);
                                        sb.Append(", ");
                                        sb.Append(i.PatientFirstName);
                                        if (!String.IsNullOrEmpty(i.PatientBirthDate))
                                        {
                                            sb.Append(", ");
                                            sb.Append(ConvertUtil.FormatDateWithDots(i.PatientBirthDate));
                                        }
                                        sb.Append(" (");
                                        sb.Append(i.PatientNumber.ToString());
                                        sb.Append(")");
                                        clinicalPicturePatient.PatientName = sb.ToString();

                                        // Two kinds of diagnosis are collected for the row's
                                        // Schein: those recorded on the Schein and the permanent
                                        // diagnoses attached to it.
                                        var scheinDiagnoses = scheinDiagnosisDataAccess.GetAllDiagnosisOfSchein(i.ScheinId);
                                        var permanentScheinDiagnoses = permanentDiagnosisDataAccess.GetPermanentDiagnosesOfSchein(i.ScheinId);

                                        foreach (ScheinDiagnosis scheinDiagnosis in scheinDiagnoses)
                                        {
                                            // Only diagnoses whose sureness field is Assured
                                            // count. The code that is added is FK6001 of the
                                            // underlying diagnosis.
                                            if (scheinDiagnosis.FK6003.Equals(DiagnosticSureness.Assured))
                                            {
                                                clinicalPicturePatient.AddDiagnosis(scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001);
                                            }
                                        }

                                        foreach (PermanentScheinDiagnosis permanentScheinDiagnosis in permanentScheinDiagnoses)
                                        {
                                            // Permanent diagnoses are checked for sureness through
                                            // FK3674 instead of FK6003, and the code is taken from
                                            // the nested permanent diagnosis.
                                            if (permanentScheinDiagnosis.FK3674.Equals(DiagnosticSureness.Assured))
                                            {
                                                clinicalPicturePatient.AddDiagnosis(permanentScheinDiagnosis.PermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6001);
                                            }
                                        }

                                        clinicalPicturePatient.SpecialCypherCount = i.SpecialCypherCount;

                                        // A patient without any assured diagnosis is dropped. The
                                        // request created for that patient stays in the list, but
                                        // the count check further down keeps it from being sent.
                                        if (clinicalPicturePatient.Diagnoses.Count > 0)
                                        {
                                            clinicalPictureRequest.AddPatient(clinicalPicturePatient);
                                        }
                                    }
                                }
                            }

                            if (clinicalPictureRequestList != null && clinicalPictureRequestList.Count > 0)
                            {
                                foreach (ClinicalPicturePatientRequest clinicalPictureRequest in clinicalPictureRequestList)
                                {
                                    // Requests that ended up with no patients are skipped, so they
                                    // cause neither a call nor a pause.
                                    if (clinicalPictureRequest.ClinicalPicturePatients.Count > 0)
                                    {
                                        // Anfragen drosseln, sonst wird die Datenbank ggf. überlastet
                                        Thread.Sleep(100);

                                        // The 100 ms pause above runs before every call, including
                                        // the first, so five non-empty requests add at least half
                                        // a second of waiting in total.
                                        ClinicalPictureResponse arribaAnalyseResponse = GetClinicalPicturesOfPatients(clinicalPictureRequest);
                                        // Null responses are left out, so the result can hold
                                        // fewer entries than there were requests sent.
                                        if (arribaAnalyseResponse != null)
                                        {
                                            arribaAnalyseResponseList.Add(arribaAnalyseResponse);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SQL errors are logged and answered with an empty list, which also discards any
                // responses already collected. To the caller this looks the same as having no
                // data, while all other errors become SoapExceptions.
                Log.Error(ex.Message);
                return new List<ClinicalPictureResponse>();
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }

            return arribaAnalyseResponseList;
        }
        #endregion Analysen

        #region Accounting Patient Information

        /// <summary>
        /// Ermittelt von entsprechend sortierten Abrechnungsscheinen, abweichende Kontaktqualitäten zu den geplanten. 
        /// Daraus werden Meldungsempfehlungen zu Sonderkennziffern V_VM_PATIENTENKONTAKT_QUALITAET, V_VM_PATIENTENKONTAKT_QUALITAET_ZUSATZAUSBILDUNG oder V_VM_HAUSBESUCH_QUALITAET erstellt.
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public AccountingDoctorPatientContactAdvice[] GetAccountingDoctorPatientContactAdvices(AccountingDoctorPatientContactAdviceRequest r)
        {
            // Follows the same pattern as the analysis method: a SqlException gives an empty array
            // after logging, and any other exception becomes a SoapException.
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    using (AccountingDataAccess hausarztPlusDataAccess = new AccountingDataAccess(dbContext))
                    {
                        // ToArray runs inside both using blocks, so the advices are fully
                        // materialized before the data access and the context are disposed.
                        return hausarztPlusDataAccess.GetAccountingDoctorPatientContactAdvices(r).ToArray();
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.Error(ex.Message);
                return new AccountingDoctorPatientContactAdvice[0];
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
        }

        /// <summary>
        /// Ermittelt von entsprechend sortierten Abrechnungsscheinen, abweichende HIB Diagnosen zu den geplanten. 
        /// Daraus werden Meldungsempfehlungen zu Sonderkennziffern V_VM_HIB_DIAGNOSE_AD oder V_VM_HIB_DIAGNOSE_P3 erstellt.
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public AccountingHIBDiagnosisP3Advice[] GetAccountingHIBDiagnosisP3Advices(AccountingHIBDiagnosisP3AdviceRequest r)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    using (AccountingDataAccess hausarztPlusDataAccess = new AccountingDataAccess(dbContext))
                    {
                        // HIB diagnosis advices are fetched with the same context and disposal
                        // order as the contact advices above.
                        return hausarztPlusDataAccess.GetAccountingHIBDiagnosisP3Advices(r).ToArray();
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.Error(ex.Message);
                return new AccountingHIBDiagnosisP3Advice[0];
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
        }

        /// <summary>
        /// Ermittelt von entsprechend sortierten Abrechnungsscheinen, abweichende Patientenhinweise zu den geplanten. 
        /// Daraus werden Meldungsempfehlungen zu Sonderkennziffern K3161,K3165,K4161,K4165,V_NOTFALLHINWEIS, oder V_VERZICHTSERKLAERUNG erstellt.
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public AccountingPatientFlagAdvice[] GetAccountingPatientFlagAdvices(AccountingPatientFlagAdviceRequest r)
        {
            try
            {
                using (DbContext dbContext = new DbContext())
                {
                    using (AccountingDataAccess hausarztPlusDataAccess = new AccountingDataAccess(dbContext))
                    {
                        // Patient flag advices are fetched with the same context and disposal
                        // order as the contact advices above.
                        return hausarztPlusDataAccess.GetAccountingPatientFlagAdvices(r).ToArray();
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Log.Error(ex.Message);
                return new AccountingPatientFlagAdvice[0];
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
        }
        #endregion

        #region Leistungsvergabe
        /// <summary>
        /// Schließt alle Scheine aus Vorquartalen, deren Module soweit abgeschlossen sind, 
        /// dass ihr Filterstatus mindestens auf "abzurechnen" gesetzt werden kann.
        /// </summary>
        public long[] CloseAllCompleteAccountedPreQuarterScheine(long costCenterId, long careProviderId, string identifyingName)
		{
			try
			{
                using (Dorrezo.Common.Data.DbContext dbContext = new Dorrezo.Common.Data.DbContext())
                {
                    using (AccountingDataAccess dataAccess = new AccountingDataAccess(dbContext))
                    {
                        // The work happens entirely in the data access for the given cost center,
                        // care provider and contract name. The returned ids are copied into an
                        // array before disposal.
                        return dataAccess.CloseAllCompleteAccountedPreQuarterScheine(costCenterId, careProviderId, identifyingName).ToArray();
                    }
                }
            }
			catch (Exception ex)
			{
				throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}		
		}
		#endregion Leistungsvergabe

		#region Vertragsteilnehmer

		/// <summary>
		/// Liefert die Information zu den Vertragsteilnehmern dzu einer Menge von Verträgen
		/// </summary>
		public long[] GetCareProviderOfContractParticipations(long costCenterId, string[] contracts)
		{
			try
			{
                using (Dorrezo.Common.Data.DbContext dbContext = new Dorrezo.Common.Data.DbContext())
                {
                    HausarztPlusDataAccess dataAccess = new HausarztPlusDataAccess(dbContext);
                    // The contract names are copied into a list. A null array throws
                    // ArgumentNullException in the List constructor, and that exception is
                    // converted to a SoapException like any other error.
                    return dataAccess.GetCareProviderOfContractParticipations(costCenterId, new List<string>(contracts)).ToArray();
                }
            }
			catch (Exception ex)
			{
				throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}
		#endregion Vertragsteilnehmer

		#region Bonusmeldung

		#region PatientParticipationSendInfo

		/// <summary>
		/// Upserts each send info in array order. Entries with a positive SendInfoId are updated,
		/// and all others are inserted. The id returned by the insert is written back into the same
		/// array element, and that array is returned. Example: for entries with ids 0 and 7, the
		/// first is inserted and gets its new id, and the second is updated.
		/// </summary>
		public PatientParticipationSendInfo[] SavePatientParticipationSendInfos(PatientParticipationSendInfo[] sendInfos)
		{
			try
			{
                using (Dorrezo.Common.Data.DbContext dbContext = new Dorrezo.Common.Data.DbContext())
                {
                    HausarztPlusDataAccess dataAccess = new HausarztPlusDataAccess(dbContext);
                    // No transaction is opened here, so if a later entry fails, the writes for
                    // earlier entries are not undone by this method.
                    for (int i = 0; i < sendInfos.Length; i++)
                    {
                        if (sendInfos[i].SendInfoId > 0)
                            dataAccess.UpdatePatientParticipationSendInfo(sendInfos[i]);
                        else
                            sendInfos[i].SendInfoId = dataAccess.InsertPatientParticipationSendInfo(sendInfos[i]);
                    }
                    return sendInfos;
                }
            }
			catch (Exception ex)
			{
				throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}

		public PatientParticipationSendInfo[] GetPatientParticipationSendInfosByFilter(PatientParticipationSendInfoFilter filter)
		{
			try
			{
                using (Dorrezo.Common.Data.DbContext dbContext = new Dorrezo.Common.Data.DbContext())
                {
                    HausarztPlusDataAccess dataAccess = new HausarztPlusDataAccess(dbContext);
                    // The filter is passed through unchanged, and the matching records are copied
                    // into an array before the context is disposed.
                    return dataAccess.GetPatientParticipationSendInfosByFilter(filter).ToArray();
                }
            }
			catch (Exception ex)
			{
				throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
			}
		}

        public string[] GetNotSentPatientParticipationContracts(PatientParticipationSendInfoFilter filter)
        {
            try
            {
                using (Dorrezo.Common.Data.DbContext dbContext = new Dorrezo.Common.Data.DbContext())
                {
                    HausarztPlusDataAccess dataAccess = new HausarztPlusDataAccess(dbContext);
                    // Returns the contract names the data access reports for the filter, as an
                    // array.
                    return dataAccess.GetNotSentPatientParticipationContracts(filter).ToArray();
                }
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
        }

        public bool CheckPatientRecordEntryWasSent(long patientRecordId)
        {
            try
            {
                using (Dorrezo.Common.Data.DbContext dbContext = new Dorrezo.Common.Data.DbContext())
                {
                    HausarztPlusDataAccess dataAccess = new HausarztPlusDataAccess(dbContext);
                    // The check is done entirely in the data access for the given patient record
                    // id.
                    return dataAccess.CheckPatientRecordEntryWasSent(patientRecordId);
                }
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
        }
		#endregion PatientParticipationSendInfo

		#endregion Bonusmeldung

		#region HPMService Schnittstelle

		/// <summary>
		/// Liefert Informationen zum HPM Service
		/// </summary>
		public HpmInformation GetHpmInformation()
        {
            // Stays null when the REST result is null or not OK, so callers treat null as "no
            // information available".
            HpmInformation hpmInformation = null;
            try
            {
                // "hpminformation" is the resource name the REST helper appends to the HPM
                // address.
                var hpmInformationResult = LiefereHpmInformationenRest(GetHPMHttpAddress(HPMConfigurationName.HPM), "hpminformation");

                if (hpmInformationResult != null && hpmInformationResult.OK)
                {
                    hpmInformation = new HpmInformation();
                    hpmInformation.IsTestSystem = hpmInformationResult.IstTestsystem;
                    hpmInformation.IsTestVersion = hpmInformationResult.IstTestversion;
                    // The transmission path is not read from the REST result: it is set to Online
                    // whenever information is returned.
                    hpmInformation.TransmissionPath = HpmTransmissionPath.Online;
                    hpmInformation.Version = hpmInformationResult.Version;
                }
            }
            catch (Exception ex)
            {
                // Only a WebException with status ConnectFailure is mapped to the localized
                // SR.Error_CoreConnection text. Every other error keeps its own message.
                if (ex is System.Net.WebException && ((WebException)ex).Status == WebExceptionStatus.ConnectFailure)
                {
                    throw new System.Web.Services.Protocols.SoapException(SR.Error_CoreConnection, new XmlQualifiedName(ex.GetType().Name));
                }
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
            return hpmInformation;
        }

        public ContractParticipationResult GetCareProviderContractParticipations(string vpid, string bsnr)
        {
            ContractParticipationResult contractParticipation = null;
            // The guards run before the try block, so a null vpid or bsnr throws Guard's exception
            // directly instead of a SoapException.
            Guard.ArgumentNotNull(vpid, "Vertragspartner-ID");
            Guard.ArgumentNotNull(bsnr, "Bestriebsstätte");
            try
            {
                // The result of the REST helper is returned as is, so null passes through to the
                // caller.
                contractParticipation = LiefereHpmVertragsteilnahmenRest(GetHPMHttpAddress(HPMConfigurationName.HPM), vpid, bsnr);
            }
            catch (Exception ex)
            {
                if (ex is System.Net.WebException && ((WebException)ex).Status == WebExceptionStatus.ConnectFailure)
                {
                    throw new System.Web.Services.Protocols.SoapException(SR.Error_CoreConnection, new XmlQualifiedName(ex.GetType().Name));
                }
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
            return contractParticipation;
        }

        /// <summary>
        /// Builds the headers for a Basic authorization. 20 random bytes become X-Rand, which is 28
        /// Base64 characters. The current time becomes X-Datetime. The password is the Base64 of a
        /// SHA-512 hash over systemoid, partnerid, X-Rand and X-Datetime joined in that order, so
        /// it is 64 bytes and 88 characters long.
        /// </summary>
        private Dictionary<string, string> getAdditionalHeadersForAuth()
        {
            var systemoid = "<SYSTEM_OID>";
            var partnerid = "<PARTNER_ID>";

            // Generate Random
            byte[] randomNumber = new byte[20];
            // A cryptographic random generator supplies the bytes, so each call produces a
            // different X-Rand and therefore a different hash.
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(randomNumber);
            }
            var randString = Convert.ToBase64String(randomNumber);
            // Json.NET writes a DateTime as a quoted ISO 8601 string, and Trim removes the quotes.
            // By default, a local time like DateTime.Now is written with its UTC offset.
            var ticksString = JsonConvert.SerializeObject(DateTime.Now).Trim('"');
            // The three headers carry the same random string, timestamp and systemoid that go into
            // the hash, so the hash input can be rebuilt from them plus the partner id.
            var inputHash = systemoid + partnerid + randString + ticksString;
            byte[] result;
            using (SHA512 shaM = SHA512.Create())
            {
                result = shaM.ComputeHash(System.Text.Encoding.UTF8.GetBytes(inputHash));
            }

            var additionalHeaders = new Dictionary<string, string>
            {
                { "X-Rand", randString },
                { "X-Datetime", ticksString },
                { "X-Systemoid", systemoid}

            };
            var username = "";
            var password = Convert.ToBase64String(result);
            // Because the user name is empty, the encoded credentials are ":" followed by the
            // 88-character password. These 89 bytes become 120 Base64 characters after "Basic ".
            var authString = "Basic " + Convert.ToBase64String(
                System.Text.Encoding.ASCII.GetBytes(
                $"{username}:{password}"
                )
            );
            additionalHeaders.Add("Authorization", authString);

            return additionalHeaders;
        }


        /// <summary>
        /// Returns false without a remote call when no HPM information is available or when the
        /// reported path already equals the requested one. Since GetHpmInformation reports Online,
        /// a request for Online returns false here.
        /// </summary>
        public bool SetHpmTransmissionPath(HpmTransmissionPath path)
        {
            bool setSucessfull = false;
            var hpmInformation = GetHpmInformation();
            if (hpmInformation != null && hpmInformation.TransmissionPath != path)
            {
                // The client is created from the HPMConfigurationName.HPMTest configuration,
                // unlike the REST calls above, which resolve their address through
                // GetHPMHttpAddress.
                var hpmClient = HPMServiceClientFactory.CreateHPMServiceInstance(HPMConfigurationName.HPMTest);

                var setzeUebertragungswegContainer = new HPM.SetzeUebertragungswegContainer();
                setzeUebertragungswegContainer.Uebertragungsweg = path;

                try
                {
                    // Only the status OK counts as success. Any other status leaves the result
                    // false without raising an error.
                    var resultStatus = hpmClient.SetzeUebertragungsweg(setzeUebertragungswegContainer).Status;
                    if (resultStatus.Equals(HPM.ResultatStatus.OK))
                    {
                        setSucessfull = true;
                    }
                }
                catch (Exception ex)
                {
                    if (ex is System.Net.WebException && ((WebException)ex).Status == WebExceptionStatus.ConnectFailure)
                    {
                        throw new System.Web.Services.Protocols.SoapException(SR.Error_CoreConnection, new XmlQualifiedName(ex.GetType().Name));
                    }
                    throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
                }
            }
            return setSucessfull;
        }

        /// <summary>
        /// Prüft die Erreichbarkeit das Übermittlungsdienstes
        /// </summary>
        /// <param name="IsTestUebermittlung"></param>
        public bool CheckWELDELORConnectivity(bool IsTestUebermittlung)
        {
            // Connectivity is checked in two steps. First the REST connectivity check runs, and if
            // that is not OK, a reachable HPM that reports a non-empty version also counts as
            // connected.
            bool isConnected = false;
            try
            {
                // "konnektivitaet" is the resource name, and the test flag is passed on so the
                // check targets the test or the productive transmission.
                var result = PruefeKonnektivitaetRest(GetHPMHttpAddress(HPMConfigurationName.HPM), "konnektivitaet", IsTestUebermittlung);
                if (result != null && result.OK)
                {
                    isConnected = true;
                }
                else
                {
                    // This fallback makes a second remote call. A connection failure inside
                    // GetHpmInformation already arrives here as a SoapException and is wrapped
                    // again by the catch below.
                    HpmInformation hpmInformation = GetHpmInformation();
                    if (hpmInformation != null && !String.IsNullOrEmpty(hpmInformation.Version))
                    {
                        isConnected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is System.Net.WebException && ((WebException)ex).Status == WebExceptionStatus.ConnectFailure)
                {
                    throw new System.Web.Services.Protocols.SoapException(SR.Error_CoreConnection, new XmlQualifiedName(ex.GetType().Name));
                }
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
            return isConnected;
        }

        public void InsertArribaData(ArribaData arribaData)
        {
            try
            {
                using (var dbContext = new DbContext())
                {
                    var dataAccess = new HausarztPlusDataAccess(dbContext);
                    // The object's own Send property is passed as a separate argument next to the
                    // object itself.
                    dataAccess.InsertArribaData(arribaData, arribaData.Send);
                }
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
        }
        #endregion HPMService Schnittstelle

        #region Arriba
        #region Hilfsmittel

        #region Coloplast
        /// <summary>
        /// Hilfsmittel prüfen auf extras z.B. Coloplast-Formulare.
        /// </summary>
        /// <param name="positionNumber"></param>
        /// <returns></returns>
        public ControllableAid IsControllableAid(string positionNumber)
        {
            // Checks whether an aid position number needs special handling. The string is first
            // split into one main number and three sub-numbers.
            try
            {
                int positionNumberInt;
                int subPositionNumber1;
                int subPositionNumber2;
                int subPositionNumber3;

                // An invalid position number gives a result marked not controlled, with no form
                // name, and no database access is made.
                if (!IsValidPositionNumber(positionNumber, out positionNumberInt, out subPositionNumber1, out subPositionNumber2, out subPositionNumber3))
                {
                    var result = new ControllableAid();
                    result.IsControlled = false;
                    result.FormName = null;
                    return result;
                }

                using (var dbContext = new DbContext())
                {
                    var dataAccess = new HausarztPlusDataAccess(dbContext);
                    // The database decides from the four numbers whether the aid is controlled and
                    // which form applies.
                    return dataAccess.IsControllableAid(positionNumberInt, subPositionNumber1, subPositionNumber2, subPositionNumber3);
                }
            }
            catch (Exception ex)
            {
                throw new System.Web.Services.Protocols.SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
        }

        #endregion Coloplast

        #endregion Hilfsmittel

        #endregion Arriba
    }
}
#pragma warning restore 1591
