/*
 * Connects local records, reached through DbContext and the data-access classes, with the HAEV
 * REST endpoint of the HPM service, whose address comes from GetHPMHttpAddress. The write methods
 * each open their own DbContext, and the denied-contract ones run inside a transaction. The query
 * methods build REST requests from CostCenter and CareProvider data and turn the answers into
 * service result objects. GetPatientParticipantInfo fetches the remote participant list, matches
 * each entry to local patient, card and contract records, notes name and gender conflicts, and
 * sorts patients into lists for those missing on either side. Most failures reach the caller as a
 * SoapException whose fault code is the exception's type name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;

using Microsoft.Web.Services3;

using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.ServiceHostCore;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.Util.RESTUtils;
using Dorrezo.Evlerio.Dal.ContractManagement;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using Dorrezo.Evlerio.Dal.Medication;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Newtonsoft.Json;
using Dorrezo.Evlerio.Services.Legacy.Contract.HPM;
using System.ServiceModel;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Converter;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    /// <summary>
    /// WebService zur Behandlung der Anfragen zu Hausarzt-Plus.
    /// </summary>
    public partial class HausarztPlusService : IHausarztPlusService, IDisposable
    {
        #region Rest

        /// <summary>
        /// Schreibt ein Druckdokument für
        /// das Auslieferungsprotokoll (Hausarzt Plus)
        /// </summary>
        /// <param name="dataToPrint">Die Abrechnungsdaten, die im Auslieferungsprotokoll ausgewiesen werden sollen</param>
        public long SaveShippingProtocolPrintDocument(Beo.HausarztPlus.Account[] dataToPrint)
        {
            // The try also covers the null check, so a null argument reaches the caller as a
            // SoapException rather than as an ArgumentNullException.
            try
            {
                // Checked before a DbContext is created, so null input never opens a database
                // context.
                if (dataToPrint == null) throw new ArgumentNullException("dataToPrint");
                // The using block disposes the context once the data access returns the id of the
                // saved document.
                using (DbContext dbContext = new DbContext())
                {
                    AccountingDataAccess dataAccess = new AccountingDataAccess(dbContext);
                    return dataAccess.SaveShippingProtocolPrintDocument(dataToPrint);
                }

            }
            catch (Exception ex)
            {
                // Only the message and the type name are passed on; the stack trace and any inner
                // exception are not part of the fault.
                throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
        }

        /// <summary>
        /// Inserts one denied-contract record inside a transaction. On failure it rolls back,
        /// writes the exception to the console and rethrows the original exception, not a
        /// SoapException. The argument is passed to the data access unchecked.
        /// </summary>
        public void CreateDeniedContract(Beo.HausarztPlus.DeniedContract deniedContract)
        {
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    // The transaction must be open before the data access runs so that a failing
                    // insert can be rolled back as a whole.
                    dbContext.BeginTransaction();
                    HausarztPlusDataAccess da = new HausarztPlusDataAccess(dbContext);
                    da.CreateDeniedContract(deniedContract);
                    dbContext.Commit();
                }
                catch (Exception ex)
                {
                    if (dbContext != null)
                        dbContext.Rollback();

                    Console.WriteLine(ex);
                    // A bare throw keeps the original stack trace for the caller.
                    throw;
                }
                finally
                {
                    // Runs after both the commit path and the rollback path, and commits only if
                    // the context still reports an open transaction.
                    if (dbContext.InTransaction)
                        dbContext.Commit();
                }
            }
        }

        /// <summary>
        /// Deletes a denied-contract record using the same transaction, rollback and rethrow
        /// pattern as CreateDeniedContract.
        /// </summary>
        public void DeleteDeniedContract(Beo.HausarztPlus.DeniedContract deniedContract)
        {
            using (DbContext dbContext = new DbContext())
            {
                try
                {
                    dbContext.BeginTransaction();
                    HausarztPlusDataAccess da = new HausarztPlusDataAccess(dbContext);
                    da.DeleteDeniedContract(deniedContract);
                    dbContext.Commit();
                }
                catch (Exception ex)
                {
                    if (dbContext != null)
                        dbContext.Rollback();

                    Console.WriteLine(ex);
                    throw;
                }
                finally
                {
                    if (dbContext.InTransaction)
                        dbContext.Commit();
                }
            }
        }

        /// <summary>
        /// Führt eine Online-Prüfung der patientenbezogenen Daten eines oder mehrerer Verträge, wie im Request Parameter meldung definiert,
        /// gegen die Lösung des Herausgebers BAS bzw. HAEV durch.
        /// </summary>
        /// <param name="request">Parameter enthält die Vertragsidentifikatoren, die auf Teilnahme geprüft werden,
        /// die Kostenträgerkennung, die Versichertennummer, sowie das Datum</param>
        public PatientParticipationWeldelorResponse GetPatientParticipationsFromWeldelor(PatientParticipationWeldelorRequest request)
        {
            // A null request fails here, before any lookup or remote call is made.
            Guard.ArgumentNotNull(request, "request");
            // Built first so that every early return still echoes the requested contracts, with an
            // empty participation list.
            PatientParticipationWeldelorResponse result = new PatientParticipationWeldelorResponse() { 
                ContractIdentifiyingNames = new List<PatientParticipationDetailHZV>(),
                RequestedContracts = request.ContractIdentifiyingNames
            };
            // If either id does not resolve, the method returns the empty result without calling
            // the remote service and without setting an error message.
            CostCenter costCenter = CostCenter.FindByID(request.CostCenterId);
            CareProvider careProvider = CareProvider.FindByID(request.CareProviderId);

            if(costCenter == null || careProvider == null)
                return result;

            PruefeVersichertenteilnahmeRequest requestRest = new PruefeVersichertenteilnahmeRequest();
            requestRest.arztInformationsSystem = HausarztPlusConstants.SoftwareInformationAisRest;
            requestRest.absenderBsnr = costCenter.BSNR;
            requestRest.testuebermittlung = false;

            // Only the first contract name selects the VPID. An empty or null
            // ContractIdentifiyingNames list throws here, outside the try, so that exception is
            // not turned into a SoapException.
            requestRest.vertragspartneridentifikator = careProvider.GetVPID(request.ContractIdentifiyingNames[0]);
            // Exactly one participation inquiry is sent per call, and it covers every requested
            // contract.
            requestRest.teilnahmeanfragen = new Teilnahmeanfragen[1];

            Teilnahmeanfragen teilnahme = new Teilnahmeanfragen
            { 
                abfrageDatum = request.Date,
                krankenkassenIK = request.IK,
                patientenId = request.PatientId.ToString(),
                versichertennummer = request.MembershipId,
                vertragsIdentifikatoren = request.ContractIdentifiyingNames.ToArray()
            };
            requestRest.teilnahmeanfragen[0] = teilnahme;
            try
            {
                PruefeVersichertenteilnahmeResult resultRest = null;
                try
                {
                    // The identifier used for the call comes from a separate lookup with the cost
                    // center id. If it is null or empty, the call is skipped and resultRest stays
                    // null, so the result returns with no participations and no ErrorMessage.
                    string vertragspartneridentifikator = careProvider.GetVPIDorOtherOneInCC(costCenter.ID, request.ContractIdentifiyingNames[0]);

                    if (!string.IsNullOrEmpty(vertragspartneridentifikator))
                        resultRest = PruefeVersichertenteilnahmeRest(GetHPMHttpAddress(HPMConfigurationName.HAEV), vertragspartneridentifikator, requestRest);
                }
                catch (Exception ex)
                {
                    // Lookup and transport failures get a fixed German message with the inner
                    // exception kept. The outer catch wraps this again. It keeps the message with
                    // fault code "SoapException", unless the inner exception is a WebException
                    // with ConnectFailure, which yields SR.Error_CoreConnection.
                    throw new SoapException("Fehler beim Ermitteln der Teilnahme", new XmlQualifiedName(ex.GetType().Name), ex);
                }

                // Participations are read only when the transfer status is exactly "OK". The
                // string comparison is case-sensitive.
                if (resultRest != null && resultRest.uebermittlungsStatus == "OK")
                {
                    foreach (var item in resultRest.teilnahmeResultate)
                    {
                        foreach (var item1 in item.vertragsteilnahmen)
                        {
                            // RegisteredOwnSurgery is the negation of istFremdeingeschrieben when
                            // that value is present: true becomes false and false becomes true. A
                            // missing value leaves it false.
                            PatientParticipationDetailHZV data = new PatientParticipationDetailHZV();
                            data.IdentifyingName = item1.vertragsidentifikator;
                            data.RegisteredOwnSurgery = false;
                            if (item1.istFremdeingeschrieben.HasValue)
                            {
                                data.RegisteredOwnSurgery = !item1.istFremdeingeschrieben.Value;
                            }
                            result.ContractIdentifiyingNames.Add(data);
                        }
                    }
                }
                // Messages are collected even when the transfer status is not "OK", so a failed
                // transfer can still report why.
                if (resultRest != null && resultRest.meldungen != null)
                {
                    StringBuilder meldungen = new StringBuilder();
                    // Stays true unless at least one message is of kind Fehler and carries the
                    // status "OK". The first such message ends the scan.
                    bool onlyNotRegister = true;
                    foreach (var item in resultRest.meldungen)
                    {
                        if(item.meldungsart == Meldungsart.Fehler && item.uebermittlungsStatus == "OK")
                        {
                            onlyNotRegister = false;
                            break;
                        }
                    }
                    foreach (var item in resultRest.meldungen)
                    {
                        // Messages with a non-OK status are added unless their text is already in
                        // the buffer. Because && binds tighter than ||, code "300" passes only
                        // while onlyNotRegister is true. For example, a Fehler message with status
                        // OK sets the flag to false, so a later non-OK message with code 300 is
                        // dropped.
                        if (item.uebermittlungsStatus != "OK" && !meldungen.ToString().Contains(item.nachricht))
                        {
                            if (item.code != "300" || onlyNotRegister && item.code == "300")
                            {
                                meldungen.AppendLine(item.nachricht);
                            }
                        }
                        // Information messages are added whatever their status. The Contains check
                        // also skips any message whose text is part of a message already added.
                        if (item.meldungsart == Meldungsart.Information && !meldungen.ToString().Contains(item.nachricht))
                        {
                            meldungen.AppendLine(item.nachricht);
                        }
                    }
                    // One message per line, ending with a newline. The value is an empty string
                    // when no message qualified.
                    result.ErrorMessage = meldungen.ToString();
                }
                return result;
            }
            catch (Exception ex)
            {
                // Both the exception and its direct inner exception are checked, because the inner
                // try wraps transport errors in a SoapException.
                System.Net.WebException webEx = (ex as System.Net.WebException) ?? (ex.InnerException as System.Net.WebException);
                if (webEx != null && webEx.Status == System.Net.WebExceptionStatus.ConnectFailure)
                {
                    throw new SoapException(SR.Error_CoreConnection, new XmlQualifiedName(ex.GetType().Name));
                }

                throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }
        }

        #endregion

        /// <summary>
        /// Looks up VPID_H via HAEV_Mitgliedsnummer (flag true) and VPID_F via HAEV_MediID (flag
        /// false). Each lookup runs only if the value parses to a positive int. For example,
        /// "00123" parses to 123 and is sent as "00123", while "abc" gives 0 and is skipped.
        /// Returns true if at least one lookup answered OK.
        /// </summary>
        public bool GetCareProviderVPID(long careproviderId)
        {
            bool result = false;
            CareProvider cp = CareProvider.FindByID(careproviderId);
            // cpData is read once, updated by the successful lookups and written back to cp.Data
            // only when something was set. A careProviderId with no match fails here.
            CareProviderData cpData = cp.Data;
            if (!string.IsNullOrEmpty(cp.HAEV_Mitgliedsnummer))
            {
                int number = 0;
                int.TryParse(cp.HAEV_Mitgliedsnummer, out number);
                if (number > 0)
                {
                    CareproviderParticipationResult resultRest = GetVertragspartnerIdRest(GetHPMHttpAddress(HPMConfigurationName.HAEV), true, cp.HAEV_Mitgliedsnummer);
                    if (resultRest != null && resultRest.OK)
                    {
                        cpData.VPID_H = resultRest.vertragspartneridentifikator;
                        result = true;
                    }
                }
            }
            if (!string.IsNullOrEmpty(cp.HAEV_MediID))
            {
                int number = 0;
                int.TryParse(cp.HAEV_MediID, out number);
                if (number > 0)
                {
                    CareproviderParticipationResult resultRest = GetVertragspartnerIdRest(GetHPMHttpAddress(HPMConfigurationName.HAEV), false, cp.HAEV_MediID);
                    if (resultRest != null && resultRest.OK)
                    {
                        cpData.VPID_F = resultRest.vertragspartneridentifikator;
                        result = true;
                    }
                }
            }
            if (result)
                cp.Data = cpData;

            return result;
        }

        /// <summary>
        /// Only the endpoint address of the configured client is used. The result is null when the
        /// factory returns no client, and callers check for that.
        /// </summary>
        private Uri GetHPMHttpAddress(HPMConfigurationName cn = HPMConfigurationName.HAEV)
        {
            Uri hpmUri = null;
            Dorrezo.Evlerio.Services.Legacy.Contract.HPM.ServiceBindingClient client = HPMServiceClientFactory.CreateHPMServiceInstance(cn);
            if (client != null)
            {
                hpmUri = client.Endpoint.Address.Uri;
            }
            return hpmUri;
        }

        /// <summary>
        /// Returns an empty string when no HPM address is configured. Otherwise it returns the
        /// built URL if the GET reports no error, or a German error text ending with the transfer
        /// status.
        /// </summary>
        public string CheckALLG1947()
        {
            string result = string.Empty;
            Uri hpmUri = GetHPMHttpAddress();
            if (hpmUri != null)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(hpmUri.Scheme);
                sb.Append("://");
                sb.Append(hpmUri.Host);
                sb.Append(":");
                sb.Append(hpmUri.Port);
                sb.Append("/new/certificates/request");

                // The request carries the same authentication headers as the other REST calls that
                // use getAdditionalHeadersForAuth.
                Dictionary<string, string> additionalHeaders = getAdditionalHeadersForAuth();

                RESTRequest request = new RESTRequest();
                request.AdditionalHeaders = additionalHeaders;
                request.DateFormat = JsonConvertDateFormat.DefaultFormat;
                request.FullRequest = sb.ToString();
                request.Method = "GET";
                request.ReturnTypeToUse = typeof(TransferResult);
                request.JsonURLEncode = false;
                TransferResult transferResult = null;
                try
                {
                    transferResult = (TransferResult)RESTMethods.CallJsonRestEndpoint(request);
                }
                catch (Exception ex)
                {
                    // Any failure of the call is replaced by a result whose status and
                    // uebermittlungsStatus are "fehlgeschlagen". The Error check below then has a
                    // status to show in the message.
                    if (ex != null)
                    {
                        TransferResult defaultResult = new TransferResult();
                        defaultResult.status = "fehlgeschlagen";
                        defaultResult.uebermittlungsStatus = "fehlgeschlagen";
                        transferResult = defaultResult;
                    }
                }

                if (transferResult.Error)
                {
                    result = "Es ist ein Fehler bei der Anzeige der vHOK-Bestellung aufgetreten. Die Adresse (URL) ist nicht erreichbar. Bitte kontaktieren Sie Ihren Systembetreuer und überprüfen Sie die HPM-Einstellungen." + Environment.NewLine + "Statuscode: " + transferResult.uebermittlungsStatus;
                }
                else
                {
                    result = sb.ToString();
                }
            }
            return result;
        }

        public PatientParticipantResponse GetPatientParticipantInfo(PatientParticipantRequest ppr)
        {
            PatientParticipantResponse result = new PatientParticipantResponse();
            try
            {
                // Fetches the remote participant list and converts it using the request. A failure
                // in either step becomes a SoapException, and no local matching takes place.
                result = DataConverter.ConvertToPatientParticipantResponse(LiefereTeilnehmerverzeichnisRest(GetHPMHttpAddress(), ppr), ppr);
            }
            catch (Exception ex)
            {
                throw new SoapException(ex.Message, new XmlQualifiedName(ex.GetType().Name));
            }

            // Local matching runs only when the remote list has at least one patient. Otherwise
            // the converted result is returned as it is.
            if (result != null && result.Patients != null && result.Patients.Count > 0)
            {
                using (DbContext dbContext = new DbContext())
                {
                    HausarztPlusDataAccess da = new HausarztPlusDataAccess(dbContext);
                    DataAccessPatient patientDA = new DataAccessPatient(dbContext);
                    DataAccessKvk kvkDA = new DataAccessKvk(dbContext);
                    ContractDataAccess contractDA = new ContractDataAccess(dbContext);
                    // Built from the request's quarter index and year. Its start and end dates set
                    // the participation windows used below.
                    Quarter prQuarter = new Quarter((QuarterIndex)ppr.Quarter, ppr.Year);

                    foreach (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipant patient in result.Patients.PatientList)
                    {
                        // Looks up local patients by cost center and membership id. Several hits
                        // are kept in PatientIDs and leave PatientId unset. Exactly one hit links
                        // the patient and compares the details. No hit leaves the patient
                        // unmatched.
                        List<long> patientIds = da.CheckForPatientPTV(ppr.CostCenterId, patient.MemberShipId);
                        if (patientIds != null && patientIds.Count > 1)
                        {
                            patient.PatientIDs = patientIds;
                        }
                        if (patientIds != null && patientIds.Count == 1)
                        {
                            patient.PatientId = patientIds[0];
                            var patientPr = patientDA.GetPatientByID(patient.PatientId);
                            if (patientPr != null)
                            {
                                patientPr.KVKs = kvkDA.GetAllKvkByPatientID(patient.PatientId, true).ToArray();
                                // The local patient's cards are loaded first so that its latest
                                // card is available.
                                patientPr.KVK = patientPr.GetLatestKvk();
                                patient.Participations = contractDA.GetAllPatientParticipations(patient.PatientId, null, ppr.CostCenterId);
                                // Names are compared only after GetCompareFormattedString, and
                                // only when both sides are non-empty. Each conflict adds one line
                                // built with SR.PTV_Conflict, a field label and the two values,
                                // separated from earlier conflicts by a newline.
                                if (!string.IsNullOrEmpty(patient.Name) && !string.IsNullOrEmpty(patientPr.Name) && GetCompareFormattedString(patient.Name) != GetCompareFormattedString(patientPr.Name))
                                {
                                    patient.Conflict = patient.Conflict + (!string.IsNullOrEmpty(patient.Conflict) ? Environment.NewLine : string.Empty) + string.Format(SR.PTV_Conflict, "Nachname", patientPr.Name, patient.Name);
                                }
                                if (!string.IsNullOrEmpty(patient.FirstName) && !string.IsNullOrEmpty(patientPr.FirstName) && GetCompareFormattedString(patient.FirstName) != GetCompareFormattedString(patientPr.FirstName))
                                {
                                    patient.Conflict = patient.Conflict + (!string.IsNullOrEmpty(patient.Conflict) ? Environment.NewLine : string.Empty) + string.Format(SR.PTV_Conflict, "Vorname", patientPr.FirstName, patient.FirstName);
                                }
                                // The enums are compared numerically, with the local value shifted
                                // by one. A remote value of n matches a local value of n + 1, so a
                                // remote 0 equals a local 1.
                                if ((int)patient.Gender != (int)patientPr.Gender - 1)
                                {
                                    patient.Conflict = patient.Conflict + (!string.IsNullOrEmpty(patient.Conflict) ? Environment.NewLine : string.Empty) + string.Format(SR.PTV_Conflict, "Geschlecht", patient.Gender == Beo.HausarztPlus.Gender.Female ? "F" : patient.Gender == Beo.HausarztPlus.Gender.Male ? "M" : "U", patientPr.Gender == GenderDef.Female ? "F" : patientPr.Gender == GenderDef.Male ? "M" : "U");
                                }

                            }
                        }
                    }

                    if (result.Patients.PatientList.Exists(p => p.PatientId <= 0))
                    {
                        // Only patients with no local match at all go here. Patients with several
                        // candidate ids are left out because their PatientIDs list is not empty.
                        result.Patients.PatientListNotInVSW.AddRange(result.Patients.PatientList.FindAll(p => p.PatientId <= 0 && p.PatientIDs.Count == 0));
                    }

                    // Local patients with a participation in the requested contract for this cost
                    // center, read for the start of the quarter.
                    List<PatientWithContractParticipation> patientsWithParticipations = da.GetAllPatientWithParticipations(ppr.CostCenterId, ppr.Contract, prQuarter.GetStartDate());
                    if (patientsWithParticipations != null)
                    {
                        if (result.Patients.PatientList.Exists(p => p.PatientId > 0))
                        {
                            // Each matched remote patient that also appears in the local list is
                            // checked against the requesting care provider.
                            foreach (var pwcp in result.Patients.PatientList.FindAll(p => p.PatientId > 0))
                            {
                                if (patientsWithParticipations.Exists(p => p.PatientId.Equals(pwcp.PatientId)))
                                {
                                    bool patientExists = false;
                                    foreach (Beo.ContractManagement.PatientParticipation participation in pwcp.Participations)
                                    {
                                        // The check compares the patient id and the care provider
                                        // and does not use the loop variable. If there are no
                                        // participations, patientExists stays false and the
                                        // patient is added.
                                        if (patientsWithParticipations.Exists(p => p.PatientId.Equals(pwcp.PatientId) && p.CareProviderId.Equals(ppr.CareProviderId)))
                                        {
                                            patientExists = true;
                                            break;
                                        }
                                    }
                                    if (!patientExists)
                                    {
                                        result.Patients.PatientListNotInVSW.Add(pwcp);
                                    }
                                }
                            }
                        }
                        // Collects local participants missing from the remote list, by PatientId
                        // or by any candidate id. They are added to PatientListNotInPTV at most
                        // once, and only if they have a participation with the requesting care
                        // provider.
                        foreach (PatientWithContractParticipation pwcp in patientsWithParticipations)
                        {
                            try
                            {
                                if (!result.Patients.PatientList.Exists(p => p.PatientId.Equals(pwcp.PatientId) || p.PatientIDs.Exists(pp => pp.Equals(pwcp.PatientId))))
                                {
                                    var patient = patientDA.GetPatientByID(pwcp.PatientId);
                                    if (patient != null && !result.Patients.PatientListNotInPTV.Exists(p => p.PatientId.Equals(patient.PatientID)))
                                    {
                                        List<Beo.ContractManagement.PatientParticipation> patientParticipations = contractDA.GetAllPatientParticipations(patient.PatientID, null, ppr.CostCenterId);
                                        if (patientParticipations != null)
                                        {
                                            if (patientParticipations.Exists(p => p.CareProviderId == ppr.CareProviderId))
                                            {
                                                patient.KVKs = kvkDA.GetAllKvkByPatientID(patient.PatientID, true).ToArray();
                                                patient.KVK = patient.GetLatestKvk();
                                                // A patient without a card is added. A patient whose
                                                // latest card's membership id already appears
                                                // remotely is skipped.
                                                if (patient.KVK == null || !result.Patients.PatientList.Exists(p => p.MemberShipId.Equals(patient.KVK.MembershipID)))
                                                {
                                                    Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipant pat = new Dorrezo.Evlerio.Beo.HausarztPlus.Classes.PatientParticipant
                                                    {
                                                        BirthDate = patient.BirthDate,
                                                        Contract = result.Contract,
                                                        FirstName = patient.FirstName
                                                    };
                                                    // Maps the local gender onto the remote enum. Any
                                                    // value other than male or female becomes Undefined.
                                                    if (patient.Gender == GenderDef.Male)
                                                        pat.Gender = Beo.HausarztPlus.Gender.Male;
                                                    else if (patient.Gender == GenderDef.Female)
                                                        pat.Gender = Beo.HausarztPlus.Gender.Female;
                                                    else
                                                        pat.Gender = Beo.HausarztPlus.Gender.Undefined;

                                                    if (patient.KVK != null)
                                                    {
                                                        pat.Ik = patient.KVK.IK;
                                                        pat.MemberShipId = patient.KVK.MembershipID;
                                                    }
                                                    pat.Name = patient.Name;
                                                    pat.NameAffix = patient.NameAffix;
                                                    pat.Participations = patientParticipations;
                                                    // State is decided in order. A match with this
                                                    // contract and provider that starts on or before the
                                                    // quarter start and has no end, or ends on or after
                                                    // the quarter end, is Active. Otherwise any request
                                                    // for the contract that has no start date counts,
                                                    // from any provider, and gives Requested. Otherwise
                                                    // a match that started by the quarter start is
                                                    // checked against its end.
                                                    Beo.ContractManagement.PatientParticipation participation = pat.Participations.Find(p => p.IdentifyingContractName.Equals(result.Contract) && p.CareProviderId.Equals(ppr.CareProviderId) && p.ParticipationFrom != null && ((DateTime)p.ParticipationFrom) <= prQuarter.GetStartDate() && (p.ParticipationUntil == null || ((DateTime)p.ParticipationUntil) >= prQuarter.GetEndDate()));
                                                    if (participation != null)
                                                    {
                                                        pat.ParticipationFrom = (DateTime)participation.ParticipationFrom;
                                                        if (participation.ParticipationUntil != null)
                                                            pat.ParticipationUntil = (DateTime)participation.ParticipationUntil;
                                                        pat.State = ParticipationState.Active;
                                                    }
                                                    else
                                                    {
                                                        participation = pat.Participations.Find(p => p.IdentifyingContractName.Equals(result.Contract) && p.ParticipationRequested != null && p.ParticipationFrom == null);
                                                        if (participation != null)
                                                        {
                                                            pat.ParticipationRequested = (DateTime)participation.ParticipationRequested;
                                                            pat.State = ParticipationState.Requested;
                                                        }
                                                        else
                                                        {
                                                            participation = pat.Participations.Find(p => p.IdentifyingContractName.Equals(result.Contract) && p.CareProviderId.Equals(ppr.CareProviderId) && p.ParticipationFrom != null && ((DateTime)p.ParticipationFrom) <= prQuarter.GetStartDate());
                                                            if (participation != null)
                                                            {
                                                                pat.ParticipationFrom = (DateTime)participation.ParticipationFrom;
                                                                if (participation.ParticipationUntil != null)
                                                                    pat.ParticipationUntil = (DateTime)participation.ParticipationUntil;
                                                                // For example, an end date after the quarter start
                                                                // keeps the patient Active. An end on or before the
                                                                // quarter start makes it Terminated.
                                                                if (pat.ParticipationUntil > prQuarter.GetStartDate())
                                                                    pat.State = ParticipationState.Active;
                                                                else
                                                                    pat.State = ParticipationState.Terminated;
                                                            }
                                                        }
                                                    }
                                                    pat.PatientId = patient.PatientID;
                                                    pat.PatientNumber = patient.PatientNumber;
                                                    // Terminated patients are left out. A patient with
                                                    // no matching participation keeps the default State
                                                    // and is still added.
                                                    if (pat.State != ParticipationState.Terminated)
                                                    {
                                                        result.Patients.PatientListNotInPTV.Add(pat);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception) { }
                        }
                    }
                }
            }
            // When the remote list was empty, the converted result is returned without local
            // matching.
            return result;
        }

    }
}
