/*
 * Client-side facade for integrated-care contract work. It passes participation, denied-contract,
 * audit and accounting requests to the back-end contract service and adds the dialogs that
 * surround them. Most calls open the back-end service through ServiceManager inside a using block,
 * so each request gets its own service instance, which is disposed once the call returns or
 * throws. Contract software-function checks narrow step by step from a patient to its
 * participations, then to a contract name and health-insurance IK, and finally ask the
 * integrated-care contract registry for the selected cost center. Accounting first checks the
 * WELDELOR version and collects confirmations and a billing name through dialogs. It then runs the
 * service call behind a progress dialog and hands the returned accounts to the post-processing
 * overload. Many results depend on the cost center and care provider currently selected in the
 * user management service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.HausarztPlus.Accounting;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Security.Wrapper;
using System.Collections;
using Dorrezo.Evlerio.Module.ContractManagement;
using Dorrezo.Evlerio.Beo.ContractManagement;
using IHausarztPlusService = Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    ///  Service class to provide functionality that is used on several dialogs.
    /// </summary>
    public partial class HausarztPlusService : ContractManagementService, Dorrezo.Evlerio.Client.Services.IHausarztPlusService
    {
        #region public functions get

        /// <summary>
        /// Rufe die ausgeschlossenen Patienteneinschreibungen ab
        /// </summary>
        /// <param name="patientId">PatientenId</param>
        /// <param name="costCenterId">KostenträgerId</param>
        /// <returns>List mit allen ausgeschlossenen Patienteneinschreibungen</returns>
        public List<DeniedContract> GetDeniedContracts(Int64 patientId, Int64 costCenterId)
        {
            // Every failure, including an unreachable service, ends in the catch block, so the
            // caller gets null instead of an exception. A successful call always yields a list,
            // possibly empty, so null here signals an error.
            try
            {
                List<DeniedContract> rtn = null;
                using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                {
                    // Copies the returned array into a new list. A null array makes the List
                    // constructor throw ArgumentNullException, which the catch block below also
                    // turns into null.
                    rtn = new List<DeniedContract>(service.GetDeniedContracts(patientId, costCenterId));
                }
                return rtn;
            }
            catch (System.Exception e)
            {
                // A caught exception is never null, so the rethrow branch is not reached and every
                // failure returns null.
                if (e == null)
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns the back-end array as it is. On any failure the catch block returns null, as in
        /// GetDeniedContracts.
        /// </summary>
        public PatientParticipationDetail[] GetPatientParticipationDetails(PatientParticipationDetailRequest patientParticiapationDetailRequest)
        {
            try
            {
                PatientParticipationDetail[] rtn = null;
                using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                {
                    rtn = service.GetPatientParticipationDetails(patientParticiapationDetailRequest);
                }
                return rtn;
            }
            catch (Exception e)
            {
                // As above, e is never null here, so the method returns null for every exception.
                if (e == null)
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        /// <summary>
        /// The back end builds the contract UI data from the patient, cost center, care provider,
        /// the given Schein and the contract revision date. The catch block only rethrows, so
        /// failures reach the caller unchanged.
        /// </summary>
        public PatientContractUiData GetPatientContractUiData(long patientId, long costCenterId, long careProviderId,
                                                              Schein schein,
                                                              DateTime contractRevisionDate)
        {
            try
            {
                using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                {
                    // Returning inside the using block still disposes the service after the result
                    // has been produced.
                    return service.GetPatientContractUiData(patientId, costCenterId, careProviderId, schein,
                                                            contractRevisionDate);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Holen alle contractspezifische Datenelementen
        /// </summary>
        public PatientParticipationInfoResponse GetPatientParticipationInfo(PatientParticipationInfoRequest infoRequest)
        {
            // There is no try block here, so service errors pass straight to the caller.
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
            {
                return service.GetPatientParticipationInfo(infoRequest);
            }
        }

        /// <summary>
        /// contracts must not be null, because calling ToArray on it would throw. The ids the back
        /// end returns are copied into a new list.
        /// </summary>
        public List<long> GetCareProviderOfContractParticipations(long costCenterId, List<string> contracts)
        {
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
            {
                return
                    new List<long>(service.GetCareProviderOfContractParticipations(costCenterId, contracts.ToArray()));
            }
        }

        /// <summary>
        /// Loads the patient by id and passes it to the Patient overload. If GetPatientByID yields
        /// null, that overload returns an empty string.
        /// </summary>
        public string GetPatientMainIk(long patientId)
        {
            return GetPatientMainIk(_PatientManagementService.GetPatientByID(patientId));
        }

        public string GetPatientMainIk(Patient patient)
        {
            // The result is an empty string for a null patient or when no KVK can be found.
            string ik = string.Empty;
            if (null != patient)
            {
                KVK kvk = patient.KVK;
                CostCenterBase currentCostCenter = _UserManagementService.GetSelectedCostCenter();
                // The fallback to patient.GetKvk() runs only when a cost center is selected. With
                // no cost center and no cached KVK, the IK stays empty.
                if (kvk == null && currentCostCenter != null)
                    kvk = patient.GetKvk();
                // Maps the card's IK to the main health-insurance IK for the selected cost center
                // through the integrated-care contract registry.
                if (kvk != null)
                    ik = World.Instance.IntegratedCareContracts.GetMainHealthIk(currentCostCenter, kvk.IK);
            }

            return ik;
        }

        /// <summary>
        /// Check the specifield function for the curent patient
        /// </summary>
        /// <param name="patient">Patient</param>
        /// <param name="costCenterId">CostcenterId</param>
        /// <param name="date">Check for this date</param>
        /// <param name="functionNumber">Functionnumber</param>
        /// <returns>true/ false</returns>
        public bool CheckPatientContractSoftwareFunction(Patient patient, long costCenterId, DateTime date,
                                                         string functionNumber)
        {
            // Passes allowRequested as true, so participations that are requested but not yet
            // confirmed also count.
            return CheckPatientContractSoftwareFunction(patient, costCenterId, date, true, functionNumber);
        }

        /// <summary>
        /// Check the specifield function for the curent patient
        /// </summary>
        /// <param name="patient">Patient</param>
        /// <param name="costCenterId">CostcenterId</param>
        /// <param name="date">Check for this date</param>
        /// <param name="allowRequested">boolean value indicates whether unconfirmed participations are allowed or not</param>
        /// <param name="functionNumber">Functionnumber</param>
        /// <returns>true/ false</returns>
        public bool CheckPatientContractSoftwareFunction(Patient patient, long costCenterId, DateTime date,
                                                         bool allowRequested, string functionNumber)
        {
            // The result defaults to false. A null patient, a patient id of zero or less, or no
            // matching participation all give false.
            bool hasFunction = false;
            if (patient != null && patient.PatientID > 0)
            {
                // The patient's current participations for the cost center are tried first. The
                // broader lookups below run only when this yields nothing and requested
                // participations are allowed.
                List<PatientParticipation> patientParticipations = GetCurrentPatientParticipations(patient, costCenterId);
                if ((patientParticipations == null || patientParticipations.Count == 0) && allowRequested)
                {
                    // Second source: the participations that are active on the check date.
                    patientParticipations = GetPatientParticipationsActiveAtSpecificTime(patient.PatientID, costCenterId,
                                                                                          date);
                    if (patientParticipations == null || patientParticipations.Count == 0)
                    {
                        // Last source: all of the patient's participations, loaded with the main
                        // window as owner.
                        patientParticipations = GetAllPatientParticipations(patient.PatientID, costCenterId, Dorrezo.Evlerio.Client.AppRuntime.MainWindow);
                        if ((patientParticipations != null && patientParticipations.Count > 0))
                        {
                            // Removes every participation that has a start, decline or
                            // cancellation date but no request date. Pending requests and entries
                            // with none of these dates are kept. For example, one with only
                            // ParticipationDeclined set is removed, while one with both
                            // ParticipationRequested and ParticipationFrom set stays.
                            patientParticipations.RemoveAll(
                                delegate(PatientParticipation p)
                                { 
                                    if (((p.ParticipationFrom.HasValue || p.ParticipationDeclined.HasValue || p.PatientCancellationDate.HasValue) && !p.ParticipationRequested.HasValue))
                                            return true; 
                                    else
                                            return false; 
                                });
                        }
                    }

                }
                if (patientParticipations != null && patientParticipations.Count > 0)
                {
                    foreach (PatientParticipation participation in patientParticipations)
                    {
                        // Because && binds tighter than ||, a participation matches in two cases.
                        // It matches when allowRequested is true and the participation is
                        // requested without a start date. It also matches, whatever allowRequested
                        // is, when the check date lies between ParticipationFrom and
                        // ParticipationUntil inclusive, with an empty Until meaning no end. Only
                        // the date parts are compared, so a start in the afternoon still covers a
                        // check made earlier that same day.
                        if (allowRequested && (participation.ParticipationRequested.HasValue && !participation.ParticipationFrom.HasValue)
                            || (participation.ParticipationFrom.HasValue
                                && participation.ParticipationFrom.Value.Date <= date.Date
                                && (!participation.ParticipationUntil.HasValue
                                    || participation.ParticipationUntil.Value.Date >= date.Date)))
                        {
                            // The loop stops at the first matching participation whose contract
                            // has the function. A matching participation whose contract lacks it
                            // lets the search go on to the next one.
                            hasFunction = CheckPatientContractSoftwareFunction(patient,
                                                                               participation.IdentifyingContractName,
                                                                               date, functionNumber);
                            if (hasFunction)
                                break;
                        }
                    }
                }
            }
            return hasFunction;
        }

        /// <summary>
        /// Check the specified function for the curent patient
        /// </summary>
        /// <param name="patientId">Id of the patient</param>
        /// <param name="identifyingName">identifyingName of the contract</param>
        /// <param name="date">Check for this date</param>
        /// <param name="functionNumber">Functionnumber</param>
        /// <returns>true/ false</returns>
        public bool CheckPatientContractSoftwareFunction(long patientId, string identifyingName, DateTime date,
                                                         string functionNumber)
        {
            // Loads the patient and passes it on. The Patient overload dereferences the patient,
            // so the id must resolve to an existing patient.
            return
                CheckPatientContractSoftwareFunction(_PatientManagementService.GetPatientByID(patientId),
                                                     identifyingName, date, functionNumber);
        }

        /// <summary>
        /// Check the specified function for the curent patient
        /// </summary>
        /// <param name="patient">Patient object</param>
        /// <param name="identifyingName">identifyingName of the contract</param>
        /// <param name="date">Check for this date</param>
        /// <param name="functionNumber">Functionnumber</param>
        /// <returns>true/ false</returns>
        public bool CheckPatientContractSoftwareFunction(Patient patient, string identifyingName, DateTime date,
                                                         string functionNumber)
        {
            // KVK ermitteln
            KVK kvk = patient.KVK;
            // The patient must not be null. When no KVK is cached on the patient, GetKvk picks one
            // card and the choice is stored back in patient.KVK, so later calls skip this lookup.
            if (kvk == null)
            {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IKvkService kvkService =
                    ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IKvkService>())
                {
                    // KVKs are loaded only when the patient has none yet, so an existing list,
                    // even an empty one, is reused.
                    if (patient.KVKs == null)
                        patient.KVKs = kvkService.GetAllKvkByPatientID(patient.PatientID, true);
                }
                kvk = patient.GetKvk();
                patient.KVK = kvk;
            }

            // Without a KVK, an empty string is passed as the IK.
            return CheckContractSoftwareFunction(identifyingName, date, functionNumber,
                (kvk != null) ? kvk.IK : string.Empty);
        }

        /// <summary>
        /// Check the specifield function for the current patient
        /// </summary>
        /// <param name="identifyingName">identifyingName of the contract</param>
        /// <param name="functionNumber">Functionnumber</param>
        /// <returns>true/ false</returns>
        public bool CheckContractSoftwareFunction(string identifyingName, string functionNumber)
        {
            // Without a selected cost center the result is false. The check date is always the
            // current time, so results can differ from one day to the next.
            bool hasFunction = false;
            CostCenterBase costCenter = _UserManagementService.GetSelectedCostCenter();

            if (costCenter != null)
            {
                hasFunction = World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(costCenter,
                                                                                                 identifyingName,
                                                                                                 DateTime.Now,
                                                                                                 functionNumber);
            }
            return hasFunction;
        }

        /// <summary>
        /// Check the specifield function for the current patient
        /// </summary>
        /// <param name="identifyingName">identifyingName of the contract</param>
        /// <param name="date">Check for this date</param>
        /// <param name="functionNumber">Functionnumber</param>
        /// <returns>true/ false</returns>
        public bool CheckContractSoftwareFunction(string identifyingName, DateTime date, string functionNumber)
        {
            bool hasFunction = false;
            // Works like the overload above, but for the given date instead of the current time.
            CostCenterBase costCenter = _UserManagementService.GetSelectedCostCenter();

            if (costCenter != null)
            {
                hasFunction = World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(costCenter,
                                                                                                 identifyingName, date,
                                                                                                 functionNumber);
            }
            return hasFunction;
        }

        /// <summary>
        /// Check the specifield function for the current patient
        /// </summary>
        /// <param name="identifyingName">identifyingName of the contract</param>
        /// <param name="date">Check for this date</param>
        /// <param name="functionNumber">Functionnumber</param>
        /// <param name="ik">IK</param>
        /// <returns>true/ false</returns>
        public bool CheckContractSoftwareFunction(string identifyingName, DateTime date, string functionNumber,
            string ik)
        {
            bool hasFunction = false;
            // Also passes the IK, so the registry evaluates the function for that insurer as well.
            CostCenterBase costCenter = _UserManagementService.GetSelectedCostCenter();

            if (costCenter != null)
            {
                hasFunction = World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(costCenter,
                                                                                                 identifyingName, date,
                                                                                                 functionNumber, ik);
            }
            return hasFunction;
        }

        /// <summary>
        /// Gets the validated Cyphers from the WELDELOR. The IK is taken from the kvk object of the current patient.
        /// </summary>
        /// <param name="r">The cypher request</param>
        public List<Dorrezo.Evlerio.Beo.HausarztPlus.Leistungsziffer> GetCyphers(
            Dorrezo.Evlerio.Security.Wrapper.CypherRequest r)
        {
            // The request object r is changed in place. Missing cost center and care provider ids
            // are filled from the current selection, and its Ik is overwritten when the contract
            // is found.
            Dorrezo.Evlerio.Security.World security = Dorrezo.Evlerio.Security.World.Instance;

            List<Dorrezo.Evlerio.Beo.HausarztPlus.Leistungsziffer> res = new List<Leistungsziffer>();

            // Ids of zero or less count as missing. Filling them needs a selected cost center, and
            // the selected care provider must be castable to Party.
            if (r.CostCenterId <= 0)
                r.CostCenterId = _UserManagementService.GetSelectedCostCenter().ID;
            if (r.CareProviderId <= 0)
                r.CareProviderId = ((Dorrezo.Evlerio.Security.Party)_UserManagementService.SelectedCareProvider).ID;

            // The IK always comes from the patient currently open in the PHR service, not from
            // anything in r.
            Patient currentPatient = _PhrService.CurrentPatient;
            KVK kvk = null;
            if (currentPatient != null)
            {
                kvk = currentPatient.GetKvk();
            }

            //Find the contract
            Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract integratedCareContractForCypher =
                security.IntegratedCareContracts.getIntegratedCareContract(r.IdentifyingName);

            // An unknown contract name gives an empty list and leaves r.Ik unchanged.
            if (integratedCareContractForCypher != null)
            {
                r.Ik = kvk != null ? kvk.IK : string.Empty;
                // The cost center is looked up by the id in r, which may have just been filled
                // from the selection above.
                CostCenterBase costCenter = CostCenter.FindByID(r.CostCenterId);
                Dorrezo.Evlerio.Security.Wrapper.MainHealthInsurance healthInsuranceGroup = null;
                // When the cost center id does not resolve, kvRegionId stays 0 and
                // healthInsuranceGroup stays null. Both are still passed to every conversion
                // below.
                long kvRegionId = 0;

                if (costCenter != null)
                {
                    healthInsuranceGroup = integratedCareContractForCypher.GetMainHealthIkWithGroup(costCenter, r.Ik, r.Date);
                    kvRegionId = integratedCareContractForCypher.GetKVRegion(costCenter);
                }
                // Each cypher the contract returns for the request becomes one Leistungsziffer,
                // converted with the KV region, insurance group and request date. A null or empty
                // cypher list yields an empty result.
                List<Cypher> cyphers = integratedCareContractForCypher.GetCyphers(r);
                //// Cypher müssen in den Leistungsetrag aufgenommen werden
                if (cyphers != null && cyphers.Count > 0)
                {
                    foreach (Cypher cyper in cyphers)
                    {
                        Dorrezo.Evlerio.Beo.HausarztPlus.Leistungsziffer leistungsziffer =
                            new Dorrezo.Evlerio.Beo.HausarztPlus.Leistungsziffer();
                        leistungsziffer.ConvertFrom(cyper, kvRegionId, healthInsuranceGroup, r.Date);
                        res.Add(leistungsziffer);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Gets the valid Falltrennungsdatum for the patienid
        /// </summary>
        /// <param name="patientId">Patientenid</param>
        /// <returns>null wenn kein Datum vorhanden ist</returns>
        public DateTime? GetFalltrennungsdatum(Int64 patientId, Int64 costCenterID)
        {
            // A null result means the back end found no date.
            DateTime? retVal = null;
            try
            {
                using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                {
                    retVal = service.GetFalltrennungsdatum(patientId, costCenterID);
                }
            }
            catch (System.Exception unexpectedException)
            {
                // The caught exception is never null, so a service failure is passed on to the
                // caller instead of returning null as when no date exists.
                if (unexpectedException != null)
                {
                    throw;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Create a denied Contract for a patient
        /// </summary>
        /// <param name="deniedContract">The specified complete denied contract</param>
        public void CreateDeniedContract(DeniedContract deniedContract)
        {
            try
            {
                // The service instance is disposed after the call, whether it succeeds or throws.
                using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                {
                    service.CreateDeniedContract(deniedContract);
                }
            }
            catch (System.Exception unexpectedException)
            {
                // The caught exception is never null, so a failed create is reported to the
                // caller.
                if (unexpectedException != null)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Sets delete to 1 for a specific denied contract
        /// </summary>
        /// <param name="deniedContract">The specified complete denied contract</param>
        public void DeleteDeniedContract(DeniedContract deniedContract)
        {
            try
            {
                // As with creation, the complete denied contract object is sent to the back end.
                using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                {
                    service.DeleteDeniedContract(deniedContract);
                }
            }
            catch (System.Exception unexpectedException)
            {
                // The caught exception is never null, so a failed delete is reported to the
                // caller.
                if (unexpectedException != null)
                {
                    throw;
                }
            }
        }

        #region IHausarztPlusService Member

        /// <summary>
        /// Process audit for given scheine
        /// </summary>
        public IList<Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog> ProcessAudit(Int64 costCenterID, Int64 careProviderID,
                                                                              Int64[] scheinIds,
                                                                              Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung[]
                                                                                  leistungen,
                                                                              Dorrezo.Evlerio.Beo.HausarztPlus.AccountingType
                                                                                  accountingType,
                                                                              IWin32Window owner)
        {
            // Both owner and leistungen are required. A null value for either throws
            // ArgumentNullException before the service is opened.
            if (owner == null)
                throw new ArgumentNullException("owner");
            if (leistungen == null)
                throw new ArgumentNullException("leistungen");
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
            {
                // The audit runs with the current time as its date. A null result from the back
                // end becomes an empty list.
                return
                    new List<Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog>(service.ProcessAudit(costCenterID, careProviderID, scheinIds,
                                 leistungen, DateTime.Now, accountingType) ?? new Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[0]);
            }
        }

        /// <summary>
        /// perform a full audit process within the given parameters
        /// </summary>
        public IList<Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog> ProcessFullAudit(Int64 costCenterID,
                                                                                  Int64 careProviderID,
                                                                                  String identifyingContractName,
                                                                                  Dorrezo.Evlerio.Beo.HausarztPlus.
                                                                                      AccountingType accountingType,
                                                                                  IWin32Window owner)
        {
            // Audits one contract for the cost center and care provider at the current time. A
            // null result becomes an empty list.
            if (owner == null)
                throw new ArgumentNullException("owner");
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
            {
                return
                    new List<Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog>(service.ProcessAudit(
                                 costCenterID, careProviderID, identifyingContractName,
                                 DateTime.Now, accountingType) ?? new Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[0]);
            }
        }

        /// <summary>
        /// perform a full audit process within the given parameters
        /// </summary>
        public IList<Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog> ProcessFullAudit(Int64 costCenterID,
                                                                                  Int64 careProviderID,
                                                                                  String identifyingContractName,
                                                                                  Dorrezo.Evlerio.Beo.HausarztPlus.
                                                                                      AccountingType accountingType,
                                                                                  Quarter quarterToUse,
                                                                                  IWin32Window owner)
        {
            if (owner == null)
                throw new ArgumentNullException("owner");
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
            {
                // The audit date is capped at now: a quarter that is still running uses the
                // current time, and a past quarter uses its end date. For example, if the quarter
                // ends later than today, endDate becomes DateTime.Now. quarterToUse must not be
                // null.
                DateTime endDate = quarterToUse.GetEndDate();
                if (DateTime.Now.CompareTo(endDate) < 0)
                    endDate = DateTime.Now;
                return
                    new List<Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog>(service.ProcessAudit(costCenterID, careProviderID,
                                                          identifyingContractName, endDate,accountingType) ??
                                  new Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[0]);
            }
        }

        /// <summary>
        /// perform a full audit process within the given parameters
        /// </summary>
        /// <param name="owner">The parent window.</param>
        public List<Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog> ProcessFullAudit(Int64 costCenterID,
                                                                                 Int64 careProviderID,
                                                                                 Dorrezo.Evlerio.Beo.HausarztPlus.
                                                                                     AccountingType accountingType,
                                                                                 IWin32Window owner)
        {
            // Works like the contract-specific version but without a contract name, and it returns
            // a List instead of an IList.
            if (owner == null)
                throw new ArgumentNullException("owner");

            //Call the Service
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
            {
                return
                    new List<Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog>(service.ProcessAudit(costCenterID, careProviderID,
                                                              DateTime.Now, accountingType) ??
                                  new Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[0]);
            }
        }

        /// <summary>
        /// perform a full audit process within the given parameters
        /// </summary>
        /// <param name="owner">The parent window.</param>
        public IList<Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog> ProcessFullAudit(Int64 costCenterID,
                                                                                  Int64 careProviderID,
                                                                                  Dorrezo.Evlerio.Beo.HausarztPlus.
                                                                                      AccountingType accountingType,
                                                                                  Quarter quarterToUse,
                                                                                  IWin32Window owner)
        {
            if (owner == null)
                throw new ArgumentNullException("owner");

            //Call the Service
            using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
            {
                // Applies the same cap as the contract overload: the earlier of the quarter end
                // and now.
                DateTime endDate = quarterToUse.GetEndDate();
                if (DateTime.Now.CompareTo(endDate) < 0)
                    endDate = DateTime.Now;
                return
                    new List<Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog>(service.ProcessAudit(costCenterID, careProviderID,
                                                              endDate,accountingType) ??
                                  new Dorrezo.Evlerio.Beo.HausarztPlus.AuditResultLog[0]);
            }
        }

        #endregion

        #region IHausarztPlusService Member

        public event EventHandler<ScheineAccountedEventArgs> ScheineAccounted;


        #endregion

        /// <summary>
        /// Convenience overload that checks its arguments, runs the full accounting and discards
        /// the list of closed IV Scheine.
        /// </summary>
        public List<Account> ProcessAccount(long costCenterID, long careProviderID, List<long> leistungIds,
            DispatchType dispatchType, bool closeFullyAccountedScheine, AccountingType accountingType, IWin32Window owner)
        {

            if (leistungIds == null)
                throw new ArgumentNullException("leistungIds");
            if (owner == null)
                throw new ArgumentNullException("owner");

            List<IvSchein> closedIvScheine;

            return ProcessAccount(costCenterID, careProviderID, leistungIds, dispatchType, closeFullyAccountedScheine, accountingType, owner, out closedIvScheine);
        }

        /// <summary>
        /// Perform the accounting for all given scheins
        /// </summary>
        public List<Account> ProcessAccount(long costCenterID, long careProviderID, List<long> leistungIds,
            DispatchType dispatchType, bool closeFullyAccountedScheine, AccountingType accountingType, IWin32Window owner, out List<IvSchein> closedIvScheine)
        {
            if (leistungIds == null)
                throw new ArgumentNullException("leistungIds");
            if (owner == null)
                throw new ArgumentNullException("owner");
            // The out parameter is set first so that every early return below leaves it null.
            closedIvScheine = null;

            // The billing file text stays empty unless the dispatch is online.
            String abrechungsDateiText = string.Empty;
            String abrechnungName = string.Empty;
            String weldelorVersionErrorMessage = null;

            try
            {
                // If the WELDELOR version check throws, an error dialog with the accounting error
                // prefix is shown and the run is cancelled by returning null.
                weldelorVersionErrorMessage = CheckIfWELDELORVersionHasExpired();
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(Dorrezo.Evlerio.Client.AppRuntime.MainWindow, string.Format("{0}{1}",SR.Accounting_Error_Prefix,ex.Message));
                return null;                
            }
            // A non-empty message means the version has expired. The user may still continue, but
            // No is preselected, so pressing Enter cancels.
            if (!string.IsNullOrEmpty(weldelorVersionErrorMessage))
            {
                DialogResult dialogResult= MessageDialog.YesNo(Dorrezo.Evlerio.Client.AppRuntime.MainWindow, String.Format(SR.Accounting_ContinueWithOldVersion, weldelorVersionErrorMessage), MessageBoxDefaultButton.Button2);
                if (dialogResult != System.Windows.Forms.DialogResult.Yes)
                    return null;
            }

            // Tablet clients stop here with a null result, after the version prompt but before any
            // dispatch dialog.
            if (Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.ClientType == Dorrezo.Common.AppClientType.Tablet)
            {
                return null;
            }

            if (dispatchType == DispatchType.Online)
            {
                // Online dispatch asks for the billing file and name in the e-shipping dialog for
                // this care provider, marked as a test run when that accounting type is requested.
                // Cancelling returns null.
                using (var eshipping = new EShippingDialog())
                {
                    eshipping.CareProviderID = careProviderID;

                    if (accountingType == Beo.HausarztPlus.AccountingType.TestRun)
                        eshipping.SetTestRun();
                
                    if (eshipping.ShowDialog(owner) != DialogResult.OK)
                        return null;

                    abrechungsDateiText = eshipping.AbrechnungsDateiText;
                    abrechnungName = eshipping.AbrechnungsName;
                }

                // With a test licence, online dispatch needs one more confirmation, again with No
                // preselected.
                if (this.IsTestLicense())
                {
                    DialogResult dialogResult= MessageDialog.YesNo(Dorrezo.Evlerio.Client.AppRuntime.MainWindow, SR.Accounting_ContinueWithTestLicense, MessageBoxDefaultButton.Button2);
                    if (dialogResult != System.Windows.Forms.DialogResult.Yes)
                        return null;                    
                }
            }
            else
            {
                // Other dispatch types only ask for a billing name, so the file text passed to the
                // service stays empty.
                using (var accountNameInputDialog = new AccountNameInputDialog())
                {
                    if (accountNameInputDialog.ShowDialog(owner) != DialogResult.OK)
                        return null;
                    abrechnungName = accountNameInputDialog.AbrechnungsName;
                }
            }

            try
            {
                //Call the Service
                using (IHausarztPlusService service = ServiceManager.GetService<IHausarztPlusService>())
                {
                    // The progress dialog helper runs the service call as its action, and that
                    // action replaces this list through the closure. A null result from the back
                    // end becomes an empty list.
                    List<Account> accounts = new List<Account>();
                    AccountingInProgressDialogHelper accountingInProgressDialogHelper = new AccountingInProgressDialogHelper();
                    accountingInProgressDialogHelper.ShowDialog(SR.ShippingView_Accounting_InProgress, null, () =>
                    {
                        accounts = new List<Account>(service.ProcessAccount(costCenterID,
                                                  careProviderID,
                                                  leistungIds.ToArray(),
                                                  abrechnungName,
                                                  dispatchType, accountingType, abrechungsDateiText) ?? new Account[0]);
                    }
                     );

                    // The returned accounts go through the post-processing overload, which also
                    // fills closedIvScheine. If it returns false, the accounts are discarded and
                    // null is returned.
                    if (!ProcessAccount(costCenterID, careProviderID, accounts, dispatchType,
                        closeFullyAccountedScheine, accountingType, owner, out closedIvScheine))
                    {
                        return null;
                    }
                    return accounts;               
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the service call or the post-processing is thrown on to the
                // caller.
                throw ex;
            }
        }

        /// <summary>
        /// Perform the private accounting for all given scheins
        /// </summary>
        public Dorrezo.Evlerio.Beo.HausarztPlus.AccountingDataCacheResponse ProcessPrivatAccount(AccountingDataCacheRequest adcr, IWin32Window owner)
        {
            // adc stays null when the back end returns no accounting data.
            Dorrezo.Evlerio.Beo.HausarztPlus.AccountingDataCacheResponse adc = null;
            try
            {
                //Call the Service
                IPrivateLiquidationService privateLiquidationService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPrivateLiquidationService>();
                AccountingInProgressDialogHelper accountingInProgressDialogHelper = new AccountingInProgressDialogHelper();

                // The wait text starts as the plain private text, for either pre-accounting or
                // final accounting. It is then replaced by a text chosen according to which
                // accounting modes the selected cost center offers.
                string waitText = string.Empty;
                if (adcr.IsPreAccount)
                {
                    waitText = SR.PLPreAccounting_PrivatePreAccounting_InProgress;
                }
                else
                {
                    waitText = SR.ShippingView_PrivateAccounting_InProgress;
                }

                // This requires a selected cost center. Its AbrechnungsInfos are copied into a
                // list for the mode checks below.
                List<Dorrezo.Evlerio.Security.AbrechnungsInfo> abrechnungsInfos = new List<Security.AbrechnungsInfo>(_UserManagementService.GetSelectedCostCenter().AbrechnungsInfos);
                if (abrechnungsInfos != null)
                {
                    // Each flag is true when at least one entry has that accounting mode.
                    bool igelAbrAvailable = abrechnungsInfos.Exists(p => p.AbrechnungsArt == Security.AccountingMode.IGEL);
                    bool bgrAbrAvailable = abrechnungsInfos.Exists(p => p.AbrechnungsArt == Security.AccountingMode.BG);
                    bool privatAbrAvailable = abrechnungsInfos.Exists(p => p.AbrechnungsArt == Security.AccountingMode.Privat);

                    #region set wait text
                    // The three-mode case is tested first, then the pairs, then the single modes.
                    // In each branch, IsPreAccount picks the pre-accounting text over the
                    // accounting text. If no mode matches, the initial text stays.
                    if (igelAbrAvailable && bgrAbrAvailable && privatAbrAvailable)
                    {
                        if (adcr.IsPreAccount)
                        {
                            waitText = SR.PLPreAccounting_PrivateIGeLBGPreAccounting_InProgress;
                        }
                        else
                        {
                            waitText = SR.ShippingView_PrivateBGIGeLAccounting_InProgress;
                        }
                    }
                    else if (igelAbrAvailable && bgrAbrAvailable)
                    {
                        if (adcr.IsPreAccount)
                        {
                            waitText = SR.PLPreAccounting_PrivateIGeLPreAccounting_InProgress;
                        }
                        else
                        {
                            waitText = SR.ShippingView_PrivateIGeLAccounting_InProgress;
                        }
                    }
                    else if (igelAbrAvailable && privatAbrAvailable)
                    {
                        if (adcr.IsPreAccount)
                        {
                            waitText = SR.PLPreAccounting_PrivateBGPreAccounting_InProgress;
                        }
                        else
                        {
                            waitText = SR.ShippingView_PrivateBGAccounting_InProgress;
                        }
                    }
                    else if (bgrAbrAvailable && privatAbrAvailable)
                    {
                        if (adcr.IsPreAccount)
                        {
                            waitText = SR.PLPreAccounting_IGeLBGPreAccounting_InProgress;
                        }
                        else
                        {
                            waitText = SR.ShippingView_BGIGeLAccounting_InProgress;
                        }
                    }
                    else if (igelAbrAvailable)
                    {
                        if (adcr.IsPreAccount)
                        {
                            waitText = SR.PLPreAccounting_PrivatePreAccounting_InProgress;
                        }
                        else
                        {
                            waitText = SR.ShippingView_PrivateAccounting_InProgress;
                        }
                    }
                    else if (bgrAbrAvailable)
                    {
                        if (adcr.IsPreAccount)
                        {
                            waitText = SR.PLPreAccounting_IGeLPreAccounting_InProgress;
                        }
                        else
                        {
                            waitText = SR.ShippingView_IGeLAccounting_InProgress;
                        }
                    }
                    else if (privatAbrAvailable)
                    {
                        if (adcr.IsPreAccount)
                        {
                            waitText = SR.PLPreAccounting_BGPreAccounting_InProgress;
                        }
                        else
                        {
                            waitText = SR.ShippingView_BGAccounting_InProgress;
                        }

                    }
                    #endregion
                }
                // The chosen wait text is shown by the progress dialog helper while the private
                // liquidation service builds the accounting data from the request.
                accountingInProgressDialogHelper.ShowDialog(waitText, null, () =>
                {
                    adc = privateLiquidationService.GetAccountingData(adcr);
                }
                     );
            }
            catch (System.Exception ex)
            {
                // Failures are thrown on to the caller.
                throw ex;
            }
            return adc;
        }

        #region private methods

        /// <summary>
        /// Each access asks the client ServiceManager again; the service is not cached in the
        /// class.
        /// </summary>
        private IPdfHandlingService PdfService
        {
            get { return Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPdfHandlingService>(); }
        }

        /// <summary>
        /// Uses the same pattern for the printing settings service: it is looked up on every
        /// access.
        /// </summary>
        private Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintingSettingsService _PrintingSettingsService
        {
            get { return Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintingSettingsService>(); }
        }

        /// <summary>The form fields of a record entry that name its medications, in their order.</summary>
        private readonly string[] _MedicationSelectorIdentifier = new string[] { "medSel1", "medSel2", "medSel3" };

        /// <summary>The organisation licence key that marks a test licence (the first of the back end's test keys).</summary>
        private const string _TestLicenseKey = "HAP_TEST_KEY";

        /// <summary>
        /// A null or empty licence key counts as a test licence. Otherwise, only an exact,
        /// case-sensitive match with _TestLicenseKey does.
        /// </summary>
        private bool IsTestLicense()
        {
            bool isTestLicense = true;
            String licenceKey = World.Instance.CurrentUser.Organisation.LicenceKey;
            if (!String.IsNullOrEmpty(licenceKey))
            {
                isTestLicense = (licenceKey == _TestLicenseKey);
            }
            return isTestLicense;
        }

        #endregion
    }
}
