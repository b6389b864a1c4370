/*
 * Audits a care provider's services for one cost center, grouped into per-contract, per-quarter
 * audit logs, and can also build the billing requests that go with those logs. The public entry
 * points open one AccountingContext for the cost center and care provider (optionally narrowed to
 * a patient) and run an audit for each care provider id yielded by GetProcessAuditCareProviderIds,
 * all on that shared context. The core ProcessAudit drops future-dated and already accounted
 * services, groups the rest, checks rule compliance, runs the verifier, and fills each log with
 * audit results. When requested, it pairs each error-free log with its accounting request and an
 * optional prescription request. VerifyAndSplitResultLogs then moves repeated patient
 * documentations into extra log/request pairs, and the public methods turn any exception into a
 * SoapException.
 */
namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    using System;
    using System.Collections.Generic;
    using System.Web.Services.Protocols;
    using System.Xml;
    using Beo;
    using Beo.HausarztPlus;
    using Beo.HausarztPlus.Classes.Rest;
    using Beo.ScheinManagement;
    using Security;
    using Security.Wrapper;
    using Legacy.Contract.HausarztPlus;
    using Verifier.Contract;
    using Verifier.Core;
    using Accounting;
    using Leistung = Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung;
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    using Rest = Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
    using ErrorMessage = Dorrezo.Common.DataContainer.ErrorMessage;

    /// <summary>
    /// WebService für die Funktionalität zum Manager.
    /// </summary>
    public partial class HausarztPlusService : IHausarztPlusService, IDisposable
    {
        #region StarteAbrechnungPlusVerordnungen

        /// <summary>
        /// Sortiert die Leistungen zunächst nach Doktor-Vertrag-Beziehungen (Ärzte ind er kalkulierten Versorgung), dann je Dokotreranteil nach Quartalen 
        /// und führt für jede entstandene Gruppe eine Prüfung durch.
        /// Zurückgegeben wird Dictionary, deren Keys Prüfprotokolle darstellen, die zu den AbrechnungsContainern in den Values f?hren.
        /// </summary>
        /// <param name="costCenterID">ID des Institutionskennzeichens.</param>
        /// <param name="careProviderID">ID des Arztes.</param>
        /// <param name="leistungen">Liste von Leistungen.</param>
        /// <param name="referenceDate">Referenzdatum.</param>
        /// <param name="accountingType">Abrechnungstyp</param>
        /// <param name="createCDA">Gibt an ob auch AbrechnungsContainer(CDA) erstellt werden sollen</param>
        /// <param name="abrechnungsDateiText">Abrechnungsdatei-Text zum Speichern im Prüfprotokoll. Im Fall von Rest-Abrechnungen werden stattdessen die Requests genuscht</param>
        /// <param name="accountingContext">Allgemeiner Abrechnungskontext (optional)</param>
        /// <param name="cacheAuditResult">Flag zum Zwischenspeichern des Laborauditergebnisses (optional)</param>
        /// <returns>Prüflog(dictionary, ggf. mit Abrechnungsdatei als Embedded Resource) nach erfolgreicher Prüfung.</returns>
        private Dictionary<AuditResultLog, AbstractRequest> ProcessAudit(long costCenterID, long careProviderID,
                                                                                     IList<Leistung> leistungen,
                                                                                     DateTime referenceDate,
                                                                                     AccountingType accountingType,
                                                                                     Boolean createCDA,
                                                                                     String abrechnungsDateiText,
                                                                                     AccountingContext accountingContext = null,
                                                                                     Boolean cacheAuditResult = true)
        {
            // A null list is rejected at once, but an empty list is accepted and ends in the
            // single fallback log built near the end.
            if (leistungen == null) {
                throw new ArgumentNullException("leistungen");
            } else {
                // Without a caller's context, one is built whose preload request holds exactly the
                // given services and care provider, so lookups below only see that data set.
                if (accountingContext == null) {
                    AccountingDataCacheRequest request = new AccountingDataCacheRequest(costCenterID);
                    request.Leistungen.AddRange(leistungen);
                    request.CareProviderId = careProviderID;
                    accountingContext = new AccountingContext(request);
                }
                // Working on a copy lets the removal loop below shrink the set without changing
                // the caller's list.
                List<Leistung> leistungenList = new List<Leistung>(leistungen);
                // Unknown cost center or care provider ids raise ArgumentOutOfRangeException; the
                // public callers turn these into SoapException.
                CostCenter costCenter = CostCenter.FindByID(costCenterID);
                if (costCenter == null) {
                    throw new ArgumentOutOfRangeException("costCenterID");
                } else {
                    var careProvider = CareProvider.FindByID(careProviderID);
                    if (careProvider == null) {
                        throw new ArgumentOutOfRangeException("careProviderID");
                    } else {
                        // One verifier instance serves every participation/quarter group of this
                        // call.
                        IVerifierService verifierSrv = new VerifierService();
                        String abrechnungsdateiPath;
                        if (!createCDA) {
                            abrechnungsdateiPath = String.Empty;
                        } else {
                            abrechnungsdateiPath = System.IO.Path.GetTempPath();
                        }

                        //Abrechnungsspezifische zusätzliche Leistungdaten vorladen
                        var leistungAdditionalAccountingDatas = new List<LeistungAdditionalData>(GetLeistungAdditionalAccountingData(leistungenList.ToArray()));

                        //Leistungermittlung und -vorbereitung:
                        //Ungebundene Leistungen (die noch keinem Schein zugeordnet wurden) dürfen nicht verarbeitet werden. Evtl. eingelesene mitliefern -> raus damit
                        //Leistungen in der Zukunft dürfen nicht verarbeitet werden. Evtl. eingelesene mitliefern -> raus damit
                        for (int i = leistungenList.Count - 1; i >= 0; i--) {
                            // The loop runs backwards so RemoveAt never skips an element; a
                            // service with no additional accounting data counts as unaccounted and
                            // is kept unless it is future-dated.
                            Boolean leistungIsAccounted = false;
                            LeistungAdditionalData leistungAdditionalData = leistungAdditionalAccountingDatas.Find(x => x.LeistungId == leistungenList[i].LeistungId);
                            if (leistungAdditionalData != null) {
                                leistungIsAccounted = leistungAdditionalData.AccountingState != AccountingState.Unaccounted;
                            }
                            // The comparison is strict and includes the time part: with
                            // referenceDate 31 March 00:00, a service dated 31 March 00:00 stays,
                            // one dated 1 April is removed, and any service whose state is not
                            // Unaccounted is removed regardless of date.
                            if (leistungenList[i].Date > referenceDate || leistungIsAccounted) {
                                leistungenList.RemoveAt(i);
                            }
                        }

                        // Each log is a key; its value stays null unless a request container is
                        // attached later, so callers can tell audit-only logs from logs that carry
                        // a request.
                        Dictionary<AuditResultLog, AbstractRequest> auditResultLogs = new Dictionary<AuditResultLog, AbstractRequest>();
                        // The outer string key identifies the participation group; it is passed
                        // both to the log and as contract identifier to CreateCoreRequestObjects.
                        foreach (KeyValuePair<String, LeistungenByCareProvider> participationKVP in accountingContext.SortLeistungenByCpParticipation(leistungenList)) {
                            // The integer quarter key encodes quarter and year, read below as key
                            // / 10000 and key % 10000, e.g. 22024 gives quarter 2 and year 2024.
                            foreach (KeyValuePair<Int32, IList<Leistung>> quarterKVP in accountingContext.SortLeistungenByQuarter(participationKVP.Value.Leistungen)) {
                                // The log is added with a null value right away, so every group
                                // produces a log even if it never gets a container.
                                AuditResultLog auditResultLog = DataProviderTools.CreateAuditResultLog(costCenterID, careProvider, participationKVP.Key);
                                auditResultLogs.Add(auditResultLog, null);

                                // The accountable Scheine for this quarter's services, judged
                                // against referenceDate, drive both the rule checks and the
                                // pruning of the service list.
                                IList<IvSchein> ivScheine = accountingContext.GetAccountableIvScheineByLeistungen(quarterKVP.Value, referenceDate);
                                //remove not accountable Leistungen to keep Account Calculation sane
                                for (int i = quarterKVP.Value.Count - 1; i >= 0; i--) {
                                    // Services whose Schein is unknown or not accountable are
                                    // removed in place from the grouped list, so request building,
                                    // participation lookup and audit results below only see
                                    // accountable services.
                                    IvSchein relatedSchein = accountingContext.GetIvScheinByID(quarterKVP.Value[i].ScheinId);
                                    if (relatedSchein == null || !ivScheine.Contains(relatedSchein)) {
                                        quarterKVP.Value.RemoveAt(i);
                                    }
                                }

                                // KV region stays 0 until the first Schein with a contract is
                                // found; later Scheine reuse that first value.
                                Int64 kvRegion = 0;
                                //Aufbau verschiedener Abrechnungsdatenstrukturen
                                foreach (IvSchein schein in ivScheine) {
                                    // A null result skips the Schein; a non-null list, even an
                                    // empty one, leads to audit results when both patient and
                                    // contract are found.
                                    IList<ErrorMessage> errorMessages = accountingContext.CheckRuleComplianceOfSchein(schein);
                                    if (errorMessages != null) {
                                        Patient patient = accountingContext.GetPatientByID(schein.PatientId);
                                        if (patient != null) {
                                            List<AuditResult> auditResults = null;
                                            IntegratedCareContract integratedCareContract = accountingContext.GetIntegratedCareContract(schein.CreationDate, schein.ScheinId);
                                            if (integratedCareContract != null) {
                                                if (kvRegion == 0) {
                                                    kvRegion = integratedCareContract.GetKVRegion(costCenter);
                                                }
                                                auditResults = DataProviderTools.CreateAuditResults(patient, integratedCareContract, new KeyValuePair<IvSchein, IList<ErrorMessage>>(schein, errorMessages));
                                            }
                                            // Without a contract auditResults stays null and an
                                            // empty list is added, so the log is unchanged.
                                            auditResultLog.AuditResults.AddRange(auditResults ?? new List<AuditResult>(0));
                                        }
                                    }
                                }

                                //Verifier-Operationen
                                VerifierData verifierData = new VerifierData {
                                    CostCenterId = costCenterID,
                                    BSNR = costCenter.BSNR,
                                    KVRegion = kvRegion,
                                    HealthInsuranceDataProvider = new HealthInsuranceDataProvider(),
                                    Quarter = quarterKVP.Key / 10000,
                                    QuarterYear = (quarterKVP.Key % 10000)
                                };

                                // Practice fees are passed as false to the request builder for
                                // every group.
                                Boolean consultationPracticeFees = false;
                                CareProviderParticipation participation = null;
                                // Participation is read from the first remaining service; if
                                // pruning emptied the group it stays null.
                                if (quarterKVP.Value.Count > 0) {
                                    participation = accountingContext.GetCareProviderParticipationByLeistung(quarterKVP.Value[0]);
                                }
                                // Without a participation the group uses Offline dispatch and an
                                // empty fee annex name.
                                DispatchType dispatchType = participation != null ? participation.DefaultDispatchType : DispatchType.Offline;
                                String feeAnnexIdentifyingName = participation != null ? participation.FeeAnnexIdentifyingName : String.Empty;
                                Boolean isConfirmedRequestTblEmpty = true;
                                // Builds the accounting container, an optional prescription
                                // container and the service-to-Schein id map for this group, with
                                // quarter and year split from the key as in the verifier data.
                                AccountingCoreRequestObjects accountingCoreRequestObjects = accountingContext.CreateCoreRequestObjects(quarterKVP.Value, costCenter, careProvider,
                                                                                                                                       participationKVP.Value.Lanr, participationKVP.Key, feeAnnexIdentifyingName,
                                                                                                                                       "1.0",
                                                                                                                                       verifierData,
                                                                                                                                       quarterKVP.Key / 10000, (quarterKVP.Key % 10000),
                                                                                                                                       HausarztPlusConstants.SoftwareInformationAisRest,
                                                                                                                                       accountingType, consultationPracticeFees, false, isConfirmedRequestTblEmpty);

                                // Verifier data must be completed from the container before Check,
                                // since Check works on the filled structure.
                                VerifierDataConverter.CompleteVerifierData(verifierData, accountingCoreRequestObjects.AbrechnungsContainer, careProvider, participationKVP.Value.Lanr);
                                VerifyStatus verifierResult = verifierSrv.Check(verifierData);

                                //Daten fuer Auditlog
                                foreach (AbrechnungDokumentationen abrDok in accountingCoreRequestObjects.AbrechnungsContainer.dokumentationen) {
                                    // Audit results are derived per service in the built
                                    // container, so each one matches what would actually be
                                    // billed.
                                    Patient patient = accountingContext.GetPatientByID(abrDok.patient.patientenId);
                                    foreach (Rest.Leistung leistung in abrDok.leistungen) {
                                        Int64 leistungID = 0;
                                        // A failed parse leaves 0; the id is round-tripped through
                                        // Int64 and its string form is the key into
                                        // ScheindIdsByLeistungIds.
                                        Int64.TryParse(leistung.leistungsId, out leistungID);
                                        IntegratedCareContract integratedCareContract = accountingContext.GetIntegratedCareContract(leistung.leistungsdatum, accountingCoreRequestObjects.ScheindIdsByLeistungIds[leistungID.ToString()]);
                                        IvSchein schein = accountingContext.GetIvScheinByID(accountingCoreRequestObjects.ScheindIdsByLeistungIds[leistungID.ToString()]);
                                        // Services without a contract at their service date
                                        // produce no audit results here.
                                        if (integratedCareContract != null) {
                                            List<AuditResult> auditResults = DataProviderTools.CreateAuditResults(patient, schein, leistung, integratedCareContract, abrDok, quarterKVP.Value,
                                                                                                                  accountingContext.GetHasPracticeFeeInfoByScheinId(schein.ScheinId), verifierData,
                                                                                                                  verifierResult, dispatchType);
                                            auditResultLog.AuditResults.AddRange(auditResults);
                                        }
                                    }
                                }

                                // Quarter, year and contract identifier on the log are taken from
                                // the container's contract context, not from the grouping keys.
                                auditResultLog.Quarter = (Dorrezo.Evlerio.Beo.Common.QuarterIndex)accountingCoreRequestObjects.AbrechnungsContainer.vertragskontext.abrechnungsQuartal;
                                auditResultLog.Year = accountingCoreRequestObjects.AbrechnungsContainer.vertragskontext.abrechnungsJahr;
                                auditResultLog.ContractIdentifyingName = accountingCoreRequestObjects.AbrechnungsContainer.vertragskontext.vertragsIdentifikator;
                                // Only in CDA mode is a container attached; otherwise every log
                                // value stays null and the split step has nothing to divide.
                                if (createCDA) {
                                    Boolean valueTypeError = false;
                                    // A single ValueTypeError entry anywhere in the log is enough
                                    // to block attaching the containers.
                                    foreach (AuditResult auditResultEntry in auditResultLog.AuditResults) {
                                        if (auditResultEntry.ErrorType == AuditErrorType.ValueTypeError) {
                                            valueTypeError = true;
                                            break;
                                        }
                                    }
                                    if (!valueTypeError) {
                                        //Abrechnungs-Zeug
                                        auditResultLog.AccountContent = AccountContent.Leistungen;
                                        auditResultLog.DiagnosisEntries = AccountingDataConverter.ConvertCoreDiagnosenToDiagnosisEntries(accountingCoreRequestObjects.AbrechnungsContainer.dokumentationen, accountingType);
                                        // Referral entries come from the context's current
                                        // referrals, not only from this group's documentations.
                                        var ueberweisungEntries = AccountingDataConverter.ConvertCoreUeberweisungenToReferralEntries(accountingContext.CurrentUeberweisungenById, accountingType);
                                        auditResultLog.ReferralEntries = ueberweisungEntries;
                                        // The indexer replaces the null value stored for this
                                        // existing key.
                                        auditResultLogs[auditResultLog] = accountingCoreRequestObjects.AbrechnungsContainer;

                                        if (accountingCoreRequestObjects.VerordnungsContainer != null) {
                                            //Hilfs-AudutResultLog zum Rest-Laden erstellen und als 1 Audit hinzufügen
                                            AuditResultLog auditResultLogRestHelper = AccountingDataConverter.CreateAuditResultLogCopy(auditResultLog);
                                            auditResultLogRestHelper.AccountContent = AccountContent.Verordnungen;
                                            auditResultLogs.Add(auditResultLogRestHelper, null);

                                            //Verordnungs-Zeugs
                                            auditResultLogRestHelper.PrescriptionEntries = AccountingDataConverter.ConvertCoreRezepteToPrescriptionEntries(accountingCoreRequestObjects.VerordnungsContainer.dokumentationen, accountingType);
                                            // The helper log's diagnoses are built from the
                                            // accounting container's documentations, not from the
                                            // prescription container.
                                            auditResultLogRestHelper.DiagnosisEntries = AccountingDataConverter.ConvertCoreDiagnosenToDiagnosisEntries(accountingCoreRequestObjects.AbrechnungsContainer.dokumentationen, accountingType);
                                            // Replaces the null value just stored for the helper
                                            // log with the prescription container.
                                            auditResultLogs[auditResultLogRestHelper] = accountingCoreRequestObjects.VerordnungsContainer;

                                        }
                                    }
                                }
                            }
                        }
                        // With no groups at all, such as an empty or fully filtered service list,
                        // one bare log holding time, care provider and cost center is returned
                        // with a null request.
                        if (auditResultLogs.Count <= 0) {
                            auditResultLogs.Add(new AuditResultLog {
                                AuditDateTime = DateTime.Now,
                                CareProviderID = careProvider.ID,
                                CostCenterID = costCenter.ID
                            }, null);
                        }
                        // Caching happens only in audit-only mode with the flag set, and before
                        // splitting; in that mode all values are null, so the split adds nothing.
                        if (!createCDA && cacheAuditResult) {
                            List<AuditResultLog> auditResultLogList = new List<AuditResultLog>(auditResultLogs.Count);
                            auditResultLogList.AddRange(auditResultLogs.Keys);
                            CacheAuditResultLogs(auditResultLogList);
                        }
                        //Aufteilen derAbrechnungsContainer wenn mehr als einer pato nötig ist
                        VerifyAndSplitResultLogs(careProvider, ref auditResultLogs, accountingType, accountingContext, costCenter);
                        // The returned dictionary also holds any log/request pairs added by the
                        // split step.
                        return auditResultLogs;
                    }
                }
            }
        }

        /// <summary>
        /// Splits each attached request whose documentations repeat a patient into two requests
        /// with two logs. New pairs are gathered in resultList and added after the loop, because
        /// adding to a dictionary while enumerating it throws InvalidOperationException; the
        /// dictionary passed by ref is mutated in place, not replaced.
        /// </summary>
        private void VerifyAndSplitResultLogs(CareProvider cProvider, ref Dictionary<AuditResultLog, AbstractRequest> auditResultLogs, AccountingType accType, AccountingContext accContext, CostCenter costCenter)
        {
            Dictionary<AuditResultLog, AbstractRequest> resultList = new Dictionary<AuditResultLog, AbstractRequest>();
            foreach (KeyValuePair<AuditResultLog, AbstractRequest> auditResult in auditResultLogs) {
                // The type checks are false for null values, so audit-only logs pass through
                // unchanged.
                if (auditResult.Value is StarteAbrechnungRequest) {
                    var request = auditResult.Value as StarteAbrechnungRequest;
                    if (request != null) {
                        var dok = request.dokumentationen;
                        // With documentations for patients A1, B, A2, splitList returns [A1, B]
                        // and [A2]: the first entry of each patient stays, later repeats move to
                        // the second part.
                        var list = splitList(new List<Rest.AbrechnungDokumentationen>(dok));
                        // Only a second part, meaning some patient was repeated, creates a new
                        // log/request pair.
                        if (list.Count > 1) {
                            // The new log starts as a copy of the original and is marked as
                            // service content.
                            var newLog = AccountingDataConverter.CreateAuditResultLogCopy(auditResult.Key);
                            newLog.AccountContent = AccountContent.Leistungen;
                            //update original
                            ((StarteAbrechnungRequest) auditResult.Value).dokumentationen = list[0];
                            //create copy for extra ap
                            StarteAbrechnungRequest copyToAdd = AccountingDataConverter.CreateAbrechnungsContainer(list[1], costCenter, cProvider, request.arztInformationsSystem, accType,
                                                                                              request.vertragskontext.abrechnungsJahr, request.vertragskontext.abrechnungsQuartal, request.vertragskontext.vertragsIdentifikator,
                                                                                              request.nurPrueflauf, request.uebertragungsart.ToLower() == "online");
                            //add contract data
                            copyToAdd.vertragskontext = request.vertragskontext;

                            // Diagnoses are rebuilt for each half so each log describes only its
                            // own documentations.
                            auditResult.Key.DiagnosisEntries = AccountingDataConverter.ConvertCoreDiagnosenToDiagnosisEntries(list[0], accType);
                            newLog.DiagnosisEntries = AccountingDataConverter.ConvertCoreDiagnosenToDiagnosisEntries(list[1], accType);


                            //Leistungsrelevanten AuditResult aus dem Log rauskopieren
                            foreach (Rest.AbrechnungDokumentationen dokumentationen in list[1]) {
                                // For each service in the moved documentations, its audit results
                                // are moved from the original log to the new one.
                                if (dokumentationen.leistungen.Length > 0) {
                                    foreach (Rest.Leistung leistung in dokumentationen.leistungen) {
                                        // Ids that fail to parse or are not positive are skipped,
                                        // so their audit results stay in the original log.
                                        Int64 leistungsID = -1;
                                        Int64.TryParse(leistung.leistungsId, out leistungsID);
                                        if (leistungsID > 0) {
                                            var auditRes = auditResult.Key.AuditResults.FindAll(aur => aur.LeistungID == leistungsID);
                                            if (auditRes.Count > 0) {
                                                newLog.AuditResults.AddRange(auditRes.ToArray());
                                                // Removing after copying keeps each audit result in
                                                // exactly one of the two logs.
                                                auditResult.Key.AuditResults.RemoveAll(aur => aur.LeistungID == leistungsID);
                                            }
                                        }
                                    }
                                }
                            }
                            // The pair waits in resultList until enumeration ends.
                            resultList.Add(newLog, copyToAdd);
                        }
                    }
                } else if (auditResult.Value is StarteVerordnungenRequest) {
                    // Prescription requests split the same way, but only prescription entries are
                    // rebuilt; no audit results are moved.
                    var request = auditResult.Value as StarteVerordnungenRequest;
                    if (request != null) {
                        var dok = request.dokumentationen;
                        var list = splitVList(new List<Rest.VerordnungDokumentationen>(dok));
                        if (list.Count > 1) {
                            var newLog = AccountingDataConverter.CreateAuditResultLogCopy(auditResult.Key);
                            newLog.AccountContent = AccountContent.Verordnungen;
                            //update original
                            var verOriginal = list[0];
                            var verCopy = list[1];
                            ((StarteVerordnungenRequest)auditResult.Value).dokumentationen = list[0];
                            //create copy for extra ap
                            var ver = request.vertragskontext;
                            // The contract context is handed to the container builder here,
                            // whereas accounting copies get it assigned after creation.
                            StarteVerordnungenRequest copyToAdd = AccountingDataConverter.CreateVerordnungsContainer(verCopy, costCenter, cProvider, request.arztInformationsSystem, accType, ver);
                            // Prescription entries are rebuilt for each half from its own
                            // documentations.
                            auditResult.Key.PrescriptionEntries = AccountingDataConverter.ConvertCoreRezepteToPrescriptionEntries(verOriginal, accType);
                            newLog.PrescriptionEntries = AccountingDataConverter.ConvertCoreRezepteToPrescriptionEntries(verCopy, accType);

                            resultList.Add(newLog, copyToAdd);
                        }
                    }
                }
            }
            // Pending pairs are added after enumeration; the new log objects are distinct keys
            // from the existing ones.
            foreach (KeyValuePair<AuditResultLog, AbstractRequest> pair in resultList) {
                auditResultLogs.Add(pair.Key, pair.Value);
            }
        }

        /// <summary>
        /// Same split as splitList, for prescription documentations; it removes entries from the
        /// list it gets, so callers pass a fresh copy.
        /// </summary>
        private List<Rest.VerordnungDokumentationen[]> splitVList(List<Rest.VerordnungDokumentationen> searchableVDokuList)
        {
            List<Rest.VerordnungDokumentationen> newList = new List<Rest.VerordnungDokumentationen>();

            // Counting runs against the shrinking list, so after later repeats are moved the first
            // entry of a patient counts once and stays.
            for (int i = searchableVDokuList.Count - 1; i >= 0; i--) {
                var temp = searchableVDokuList.FindAll(doku => doku.patient.patientenId == searchableVDokuList[i].patient.patientenId);
                if (temp != null && temp.Count > 1) {
                    newList.Add(searchableVDokuList[i]);
                    searchableVDokuList.RemoveAt(i);
                }
            }
            // The first array is always present, possibly empty; a second array is added only when
            // something was moved.
            List<Rest.VerordnungDokumentationen[]> returnList = new List<VerordnungDokumentationen[]>();
            returnList.Add(searchableVDokuList.ToArray());
            if (newList.Count > 0)
                returnList.Add(newList.ToArray());
            return returnList;
        }

        /// <summary>
        /// Splits accounting documentations into first entries per patient and later repeats; it
        /// mutates the passed list, which callers build fresh.
        /// </summary>
        private List<Rest.AbrechnungDokumentationen[]> splitList(List<Rest.AbrechnungDokumentationen> searchableDokuList)
        {
            List<Rest.AbrechnungDokumentationen> newList = new List<Rest.AbrechnungDokumentationen>();

           //GENIUS 48415: Patienten mit doppelten Scheinen ebenfalls in AP aufteilen
            for (int i = searchableDokuList.Count - 1; i >= 0; i--) {
                // With three entries for one patient, the last two move to the second part in
                // reverse order, so that part can still repeat a patient.
                var temp = searchableDokuList.FindAll(doku => doku.patient.patientenId == searchableDokuList[i].patient.patientenId);
                if (temp != null && temp.Count > 1) {
                    newList.Add(searchableDokuList[i]);
                    searchableDokuList.RemoveAt(i);
                }
             }
            // The result has one array when nothing moved and two otherwise; the caller checks
            // Count > 1 to decide on a split.
            List<Rest.AbrechnungDokumentationen[]> returnList = new List<Rest.AbrechnungDokumentationen[]>();
            returnList.Add(searchableDokuList.ToArray());
            if (newList.Count > 0)
                returnList.Add(newList.ToArray());
            return returnList;
        }
        /// <summary>
        /// Nimmt die Leistungsdaten (Pseudo-)synchron zu deren Eingeben zwischen-/aus dem Manager entgegen. 
        /// Prüft die Daten und führt ggf. Verarbeitungsschritte durch (z.B. Versenden der Abrechnungsdatei).
        /// Gibt das Prüfprotokoll synchron zurück.
        /// </summary>
        /// <param name="costCenterID">ID des Institutionskennzeichens.</param>
        /// <param name="careProviderID">ID des Arztes.</param>
        /// <param name="patient">Patient.</param>
        /// <param name="referenceDate">Referenzdatum.</param>
        /// <param name="accountingType">Abrechnungstyp</param>
        /// <returns>Prüflog nach erfolgreicher Prüfung.</returns>
        public AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, Patient patient, DateTime referenceDate,
                                                   AccountingType accountingType)
        {
            // PatientID is read here, before the private overload's null check, so a null patient
            // surfaces as a wrapped NullReferenceException.
            try {
                AccountingDataCacheRequest request = new AccountingDataCacheRequest(costCenterID);
                request.CareProviderId = careProviderID;
                request.PatientId = patient.PatientID;
                // One context serves every care provider id and is disposed when all audits are
                // done.
                using (AccountingContext accountingContext = new AccountingContext(request)) {
                    List<AuditResultLog> auditResultLogs = new List<AuditResultLog>();
                    // Logs from each care provider id are appended in the order the ids are
                    // yielded.
                    foreach (long auditCPId in GetProcessAuditCareProviderIds(costCenterID, careProviderID)) {
                        auditResultLogs.AddRange(ProcessAudit(costCenterID, auditCPId, patient, referenceDate, accountingType, accountingContext));
                    }
                    return auditResultLogs.ToArray();
                }
            } catch (Exception e) {
                // Only message and exception type name reach the SOAP fault; the original
                // exception is not attached.
                throw new SoapException(e.Message, new XmlQualifiedName(e.GetType().Name));
            }
        }

        /// <summary>
        /// Nimmt die Leistungsdaten (Pseudo-)synchron zu deren Eingeben zwischen-/aus dem Manager entgegen. 
        /// Prüft die Daten und führt ggf. Verarbeitungsschritte durch (z.B. Versenden der Abrechnungsdatei).
        /// Gibt das Prüfprotokoll synchron zurück.
        /// </summary>
        /// <param name="costCenterID">ID des Institutionskennzeichens.</param>
        /// <param name="careProviderID">ID des Arztes.</param>
        /// <param name="patient">Patient.</param>
        /// <param name="referenceDate">Referenzdatum.</param>
        /// <param name="accountingType">Abrechnungstyp</param>
        /// <param name="accountingContext">Allgemeiner Abrechnungskontext</param>
        /// <returns>Prüflog nach erfolgreicher Prüfung.</returns>
        private AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID,
                                                    Patient patient, DateTime referenceDate,
                                                    AccountingType accountingType, AccountingContext accountingContext)
        {
            if (patient == null) {
                throw new ArgumentNullException("patient");
            }
            if (accountingContext == null) {
                throw new ArgumentNullException("accountingContext");
            }
            // Services are gathered from all of the patient's IvScheine; a null list for a Schein
            // counts as empty.
            IList<IvSchein> ivScheinList = accountingContext.GetIvScheineByPatientID(patient.PatientID);
            List<Leistung> leistungList = new List<Leistung>();

            foreach (IvSchein ivSchein in ivScheinList) {
                leistungList.AddRange(accountingContext.GetLeistungenByIvScheinID(ivSchein.ScheinId, false) ?? new List<Leistung>());
            }
            // Runs in audit-only mode with caching on and no file text, so the values in the
            // result are null and only the logs matter.
            Dictionary<AuditResultLog, AbstractRequest> auditResultLogs = ProcessAudit(costCenterID, careProviderID, leistungList, referenceDate, accountingType, false, null, accountingContext, true);
            AuditResultLog[] auditResultLogArray = new AuditResultLog[auditResultLogs.Count];
            // Only the logs are returned; any request values are discarded.
            auditResultLogs.Keys.CopyTo(auditResultLogArray, 0);
            return auditResultLogArray; ;
        }

        /// <summary>
        /// Nimmt die Leistungsdaten (Pseudo-)synchron zu deren Eingeben zwischen-/aus dem Manager entgegen. 
        /// Prüft die Daten und führt ggf. Verarbeitungsschritte durch (z.B. Versenden der Abrechnungsdatei).
        /// Gibt das Prüfprotokoll synchron zurück.
        /// </summary>
        /// <param name="costCenterID">ID des Institutionskennzeichens.</param>
        /// <param name="careProviderID">ID des Arztes.</param>
        /// <param name="referenceDate">Referenzdatum.</param>
        /// <param name="accountingType">Abrechnungstyp</param>
        /// <returns>Prüflog nach erfolgreicher Prüfung.</returns>
        public AuditResultLog[] ProcessAudit(long costCenterID, long careProviderID, DateTime referenceDate,
                                                   AccountingType accountingType)
        {
            // Same structure as the patient overload, without narrowing the preload request to a
            // patient.
            try {
                AccountingDataCacheRequest request = new AccountingDataCacheRequest(costCenterID);
                request.CareProviderId = careProviderID;
                using (AccountingContext accountingContext = new AccountingContext(request)) {
                    List<AuditResultLog> auditResultLogs = new List<AuditResultLog>();
                    foreach (long auditCPId in GetProcessAuditCareProviderIds(costCenterID, careProviderID)) {
                        // Each id's logs are appended to one list, all computed on the shared
                        // context.
                        auditResultLogs.AddRange(ProcessAudit(costCenterID, auditCPId, referenceDate, accountingType, accountingContext));
                    }
                    return auditResultLogs.ToArray();
                }
            } catch (Exception e) {
                // Any failure, including argument errors from the audit, is reported as a
                // SoapException named after the exception type.
                throw new SoapException(e.Message, new XmlQualifiedName(e.GetType().Name));
            }
        }
        #endregion
    }
}
