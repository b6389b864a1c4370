/*
 * Connects the practice software to a REST gateway for the electronic patient record (ePA) and
 * exposes the operations as SOAP web methods: record state, document lists, single documents, the
 * medication PDF, uploads, deletions and card reads. Most web methods first check the party's
 * "active" setting. They then resolve the insurance number (MemberShipId) to a gateway patient
 * UUID through a patient search, and call CallRestApiAsync or a sibling method, which adds the
 * per-party base URL and a bearer token that GetAccessToken fetches on first use. The instance
 * holds state shared across calls: the token cache, the cached SMCB card data, the active flag and
 * one JSON serializer. Every successful upload or delete is written to a transmission protocol
 * table, and GetePA reads that table back to annotate the documents it lists.
 */
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using System.Diagnostics;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData;
using Dorrezo.Evlerio.Security;
using SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur;
using Dorrezo.Evlerio.Beo.Phr;
using System.Web.Services;
using Microsoft.Web.Services3;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.Telematik;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using TypeCode = SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData.TypeCode;

namespace SOLVORO.Evlerio.Services.Communication.Core.ePA
 {
    /// <summary>
    /// SOAP endpoint for IePAService. Its caches (tokens, card data, active flag, serializer) are
    /// instance fields, so each instance logs in and looks up the card at most once per party and
    /// reuses the result for its whole lifetime.
    /// </summary>
    [WebService(Name = "ePAService", Namespace = "http://dorrezo.de/p4m")]
    [WebServiceBinding(Name = "ePAServiceBinding", Namespace = "http://dorrezo.de/p4m", ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    [Policy("ServerPolicy")]
    public class ePAService_easyTI : IePAService, IDisposable
    {

        /// <summary>
        /// Set to true by IsePaActive or GetAccessToken once any party's "active" property reads
        /// true. Nothing in the class sets it back to false.
        /// </summary>
        private bool ePAIsActive = false;

        /// <summary>
        /// Bearer tokens keyed by party id. An entry is added after a login response that carries
        /// data, and it is never removed or refreshed, so the same token is sent for as long as
        /// this instance lives.
        /// </summary>
        private Dictionary<long, string> AccessTokens = new Dictionary<long, string>();        
        /// <summary>
        /// The T and Z in this pattern are literal characters, because .NET custom format strings
        /// have no such specifiers. Used for the document search window in GetePA and for the
        /// creationTime of uploaded metadata.
        /// </summary>
        private const string dateFormatString = "yyyy-MM-ddTHH:mm:ssZ";
        /// <summary>
        /// Compact 14-digit timestamp pattern that fills the {0} slot of the proof XML built in
        /// SetEntitlement.
        /// </summary>
        private const string timestampChecksum = "yyyyMMddHHmmss";
        /// <summary>
        /// Composite format template: {0} receives the timestamp, {1} the checksum returned by
        /// GetChecksumVSD. The doubled quotes are verbatim-string escapes for single quotes.
        /// </summary>
        private const string pruefnachweisXML = @"<PN CDM_VERSION=""1.0.0"" xmlns=""http://ws.solralin.de/fa/vsdm/pnw/v1.0""><TS>{0}</TS><E>2</E><PZ>{1}</PZ></PN>";
        /// <summary>
        /// CallRestApiAsyncWithFile compares the URL against this constant and requests no token
        /// for the login call itself. Without that check GetAccessToken would call itself again
        /// while logging in.
        /// </summary>
        private const string urlLogin = "/oauth/login";
        /// <summary>
        /// Relative paths that are appended to easyTIbaseURL(partyId). Paths with placeholders are
        /// String.Format templates: {0} takes the patient UUID or a card handle, {1} a document id
        /// or a PIN type.
        /// </summary>
        private const string urlEntitlement = "/api/epa/v3/patients/{0}/entitlement";
        private const string urlSearchPatient = "/public/patients/searches";
        /// <summary>
        /// The cardType query value decides whether the card list holds SMCB cards (used by
        /// GetSMCBData and GetCardSMCBHandle) or patient cards (used by GetCardEGKHandle).
        /// </summary>
        private const string urlGetSMCB = "/public/cards?forceRefresh=true&cardType=HPIC";
        private const string urlGetEGK = "/public/cards?forceRefresh=true&cardType=EHC";
        private const string urlReadEGK = "/public/cards/{0}/vsd?importPatient=true&performOnlineCheck=true&readOnlineReceipt=true";
        private const string urlEnterSMCBpin = "/public/cards/{0}/pins/{1}/verify";
        private const string urlGetDocuments = "/api/epa/v3/patients/{0}/documents/_get";
        private const string urlGetSingleDocument = "/api/epa/v3/patients/{0}/documents/{1}";
        private const string urlUploadDocument = "/api/epa/v3/patients/{0}/documents";
        private const string urlDeleteDocument = "/api/epa/v3/patients/{0}/documents/{1}";
        private const string urlGetRecordStatus = "/api/stateless/epa/v3/recordstatus";
        private const string urlGetMedication = "/api/stateless/epa/v3/eml/xhtml";
        private const string urlGetMedicationPdf = "/api/epa/v3/patients/{0}/eml/pdf";
        private const string urlGetePAState = "/api/epa/v3/patients/_get";

        /// <summary>
        /// Card entry chosen by GetSMCBData. It is loaded on first need and fetched again only
        /// while null, so a lookup that found no matching card is retried on the next call. Its
        /// TelematikId goes into the author metadata and its PIN status feeds GetSMCBState.
        /// </summary>
        private easyTIcardResult_data _ActualSMCB = null;




        /// <summary>
        /// Private member for <see cref="JavaScriptSerializer"/>
        /// </summary>
        private JavaScriptSerializer _serializer = null;


        /// <summary>
        /// .NET dispose pattern bool
        /// </summary>
        private bool _IsDisposed = false;

      
        /// <summary>
        /// HINT: 
        ///-  for a developer version of EasyTI with certificate check on internet, the BaseUrl should be set to https://api-test.developer.easyti.de/cos/v3
        ///-  for a developer version of EasyTI without certificate check the BaseUrl should be set to https://api-local.developer.easyti.de/cv3
        ///-  if easyTI is running locally on this machine (normally with port 8443 and/or port 9002) the BaseUrl should be set to https://localhost:8943/
        /// </summary>
        private string easyTIbaseURL(long partyId)
        {
            // Every request URL is this value followed by one of the relative paths above. The
            // setting is looked up again on each call, with a local default when the property is
            // missing.
            return PropertyServiceProvider.PropertyService.GetPropertyContainer(partyId, UncPathHelper.BuildDbsUncPath("/System/EasyTI/"), true).GetString("baseURL", "https://localhost:8443");
        }

        /// <summary>
        /// Login name for GetAccessToken, read from the same per-party property folder as the base
        /// URL, with a default when unset.
        /// </summary>
        private string easyTIusername(long partyId)
        {
            return PropertyServiceProvider.PropertyService.GetPropertyContainer(partyId, UncPathHelper.BuildDbsUncPath("/System/EasyTI/"), true).GetString("username", "admin");
        }

        /// <summary>
        /// Login password for GetAccessToken. Only GetAccessToken reads it.
        /// </summary>
        private string easyTIpassword(long partyId)
        {
            return PropertyServiceProvider.PropertyService.GetPropertyContainer(partyId, UncPathHelper.BuildDbsUncPath("/System/EasyTI/"), true).GetString("password", "");
        }

        /// <summary>
        /// A party with no "active" property counts as inactive. GetAccessToken calls this
        /// directly, and IsePaActive calls it until the instance flag becomes true.
        /// </summary>
        private bool IsActive(long partyId)
        {
            return PropertyServiceProvider.PropertyService.GetPropertyContainer(partyId, UncPathHelper.BuildDbsUncPath("/System/EasyTI/"), true).GetBoolean("active", false);
        }


        private bool _easyTIDebug = false;
        private bool _easyTIDebugChecked = false;
        /// <summary>
        /// Reads the debug switch once, from the party-0 property folder, and remembers both the
        /// value and the fact that it was read. A later change to the property has no effect on
        /// this instance.
        /// </summary>
        private bool IsDebugMode()
        {
            if (!_easyTIDebugChecked)
            {
                if (PropertyServiceProvider.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/System/DebugModus/"), true).GetBoolean("easyTIDebug", false))
                {
                    _easyTIDebug = true;
                }
                _easyTIDebugChecked = true;
            }
            return _easyTIDebug;
        }


        /// <summary>
        /// The flag is cached per instance, not per party. After the first party that reads as
        /// active, this returns true for every partyId without reading the property again.
        /// </summary>
        public bool IsePaActive(long partyId)
        {
            if (ePAIsActive != true)
            {
                if (IsActive(partyId))
                {
                    ePAIsActive = true;
                }
            }
            return ePAIsActive;
        }

        #region SOAPMethods

        /// <summary>
        /// Picks a card handle through GetCardEGKHandle: first a card whose CtId equals cardHandle,
        /// then one whose Kvnr equals memberShipId, otherwise the first card. It then requests the
        /// card read with patient import and online check. costCenterId serves as the party id for
        /// settings and the token.
        /// </summary>
        [WebMethod]
        public void TriggerReadCard(long costCenterId, string cardHandle, string memberShipId)
        {
            if (IsePaActive(costCenterId))
            {
                string cardKVNRHandle = GetCardEGKHandle(costCenterId, cardHandle, memberShipId);
                var resultTask = CallRestApiAsync(costCenterId, string.Format(urlReadEGK, cardKVNRHandle), HttpMethod.Get);
                // Wait followed by Result blocks the web method thread until the HTTP call
                // finishes. Any failure surfaces as an AggregateException that wraps the real
                // error. The response text is not returned to the SOAP caller.
                resultTask.Wait();
                var result = resultTask.Result;
            }
        }


        /// <summary>
        /// Have ti set Entitlement for patient in eAP
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        [WebMethod]
        [Obsolete]
        public easyTIsetEntitlementResult SetEntitlement(ePARequest req)
        {
            // Entitlement needs the SMCB TelematikId and a checksum from the connector path
            // (TIConnectorService). Both are gathered before the POST.
            if (IsePaActive(req.PartyId))
            {
                // Loads the card once so that telematikId below can be filled. If no card matches
                // a connector profile, the request goes out with an empty telematikId.
                if (_ActualSMCB == null)
                {
                    _ActualSMCB = GetSMCBData(req.PartyId);
                }

                if (req != null && !String.IsNullOrEmpty(req.MemberShipId))
                {
                    // Only writes a trace line; execution continues whatever the membership id
                    // holds.
                    EnsureMembershipID(req);
                    if (String.IsNullOrEmpty(req.PatientUUID))
                    {
                        // The gateway path needs its own patient UUID. The insurance number is
                        // converted through a patient search, and the UUID is stored back on req
                        // so that later steps reuse it.
                        req.PatientUUID = FindUUIDForPatient(req.PartyId, req.MemberShipId);
                    }
                    if (!String.IsNullOrEmpty(req.PatientUUID))
                    {
                        // Takes the first TIAssignment found by getAsssignment, the SMCB card info
                        // for it, and a checksum over the insurance number read through that card.
                        TIConnectorService tiSvc = new TIConnectorService();
                        TIAssignment assignment = getAsssignment(tiSvc);
                        CardInfoType smcbHandle = tiSvc.GetSMCB(assignment);
                        string pzChecksum = tiSvc.GetChecksumVSD(req.MemberShipId, tiSvc, smcbHandle);

                        // Local time in the 14-digit pattern, then the checksum. Both go into the
                        // proof XML template.
                        string pnXML = string.Format(pruefnachweisXML,DateTime.Now.ToString(timestampChecksum),pzChecksum);

                        easyTIsetEntitlementRequest entitlementRequest = new easyTIsetEntitlementRequest() { 
                            pn = pnXML,
                            telematikId = _ActualSMCB != null ? _ActualSMCB.TelematikId : String.Empty
                        };

                        var resultTask =  CallRestApiAsync(req.PartyId, String.Format(urlEntitlement, req.PatientUUID), HttpMethod.Post, toJSONstring(entitlementRequest));
                        resultTask.Wait();
                        // Null when the response body is empty or not valid JSON, because
                        // fromJSONstring returns default on any parse failure.
                        return fromJSONstring<easyTIsetEntitlementResult>(resultTask.Result);
                    }
                }
            }
            return null;
        }

#region eHealthKiosk

        /// <summary>
        /// Holt das Vezeichnis der ePA vor der Eingabe der PIN. Das ist notwendig, damit die Software sich an ein eingesperrtes EHealthKiosk bindet.
        /// </summary>
        /// <param name="partyId"></param>
        /// <returns></returns>
        private string GetePAHost(long partyId, string kvnr)
        {
            // The record status endpoint sits on a stateless path, so the patient is identified by
            // a "kvnr" header and not by a UUID in the URL.
            Dictionary<string, string> headers = new Dictionary<string, string>() {
                    {"kvnr", kvnr }
                };
            if (IsePaActive(partyId))
            {
                // The call has no body. It is a GET with the kvnr header, and the gateway's answer
                // names the host that holds the record.
                Task<string> asyncResult = CallRestApiAsync(partyId, urlGetRecordStatus, HttpMethod.Get, null, headers);
                asyncResult.Wait();
                easyTIrecordStatusResult result = fromJSONstring<easyTIrecordStatusResult>(asyncResult.Result);
                // Returns string.Empty when the party is inactive, the body is empty or not JSON,
                // or data is missing. Callers treat an empty string as "endpoint unknown".
                if (result != null && result.data != null)
                {
                    return result.data.epaHost;
                }
            }
            return string.Empty;
        }
        #endregion
        #region GetEPA-ActionMethods
        /// <summary>
        /// Have ti ePA exist in eAP
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        [WebMethod]
        public easyTIStateResult GetePAState(ePARequest req)
        {
            // Stays null when the party is inactive, so SOAP callers receive no result object at
            // all.
            easyTIStateResult stateresult = null;
            if (IsePaActive(req.PartyId))
            {
                if (req != null && !String.IsNullOrEmpty(req.MemberShipId))
                {
                    EnsureMembershipID(req);
                    if (String.IsNullOrEmpty(req.PatientUUID))
                    {
                        req.PatientUUID = FindUUIDForPatient(req.PartyId, req.MemberShipId);
                    }

                    // If no UUID can be found, no state request is sent. The result then stays
                    // null, unless the SMCB check below creates it.
                    if (!String.IsNullOrEmpty(req.PatientUUID))
                    {
                        easyTIStateRequest statereq = new easyTIStateRequest();
                        List<string> patuuids = new List<string>();
                        patuuids.Add(req.PatientUUID);
                        // The state endpoint takes an array of UUIDs. Here it always holds exactly
                        // one patient.
                        statereq.patientUuids = patuuids.ToArray();
                        string json = toJSONstring(statereq);

                        Task<string> asyncResult = CallRestApiAsync(req.PartyId, urlGetePAState, HttpMethod.Post, json);
                        asyncResult.Wait();
                        stateresult = fromJSONstring<easyTIStateResult>(asyncResult.Result);
                        // A body that does not deserialize is passed through unchanged as
                        // ErrorMessage, so the caller can see the gateway's raw answer.
                        if (stateresult == null)
                        {
                            stateresult = new easyTIStateResult();
                            stateresult.ErrorMessage = asyncResult.Result;
                        }
                    }
                }
                

                // Runs even when MemberShipId was empty or no UUID was found. For example,
                // CheckSMCBState true with an empty MemberShipId returns an object that carries
                // only SMCBState.
                if (req != null && req.CheckSMCBState == true)
                {
                    if (stateresult == null)
                    {
                        stateresult = new easyTIStateResult();
                    }
                    stateresult.SMCBState = GetSMCBState(req.PartyId);
                }
            }
            return stateresult;
        }


        /// <summary>
        /// Holt eine ePA-Dokumentenliste von EasyTI.
        /// </summary>
        /// <param name="req">ePA-Request</param>
        /// <returns>ePA-Dokumenteninformationen im ePAContainer</returns>
        [WebMethod]
        public ePAContainer GetePA(ePARequest req)
        {
            // Built from the request before any checks, so the method never returns null. When the
            // party is inactive the container simply holds no entries.
            ePAContainer cont = new ePAContainer(req.PartyId, req.CostCenterId, req.PatientId, req.MemberShipId);
            if (IsePaActive(req.PartyId))
            {
                if (req != null && !String.IsNullOrEmpty(req.MemberShipId))
                {
                    EnsureMembershipID(req);
                    // The record host is resolved only if the new container has no endpoint yet,
                    // and it is resolved before the document search.
                    if (String.IsNullOrEmpty(cont.ServiceEndPoint))
                    {
                        cont.ServiceEndPoint = GetePAHost(req.PartyId, req.MemberShipId);
                    }

                    if (String.IsNullOrEmpty(req.PatientUUID))
                    {
                        req.PatientUUID = FindUUIDForPatient(req.PartyId, req.MemberShipId);
                    }
                    if (!String.IsNullOrEmpty(req.PatientUUID))
                    {
                        cont.PatientUUID = req.PatientUUID;
                        // Search depth in years from the party properties, 5 when unset.
                        int lastYears = PropertyServiceProvider.PropertyService.GetPropertyContainer(req.PartyId, UncPathHelper.BuildDbsUncPath("/System/EasyTI/"), true).GetInt32("LastXYears", 5);
                        easyTIdocumentSearchSettings searchSettings = new easyTIdocumentSearchSettings();
                        // DateTime.Today is midnight. With LastXYears = 5 the window starts at
                        // midnight five years before today. The upper bound below is tomorrow's
                        // midnight, so documents created during today still fall inside the
                        // window.
                        DateTime currentDate = DateTime.Today;
                        currentDate = currentDate.AddYears(-lastYears);
                        searchSettings.creationTimeFrom = currentDate.ToString(dateFormatString);
                        //hack wegen falsch implementierter Suche:
                        currentDate = DateTime.Today;
                        currentDate = currentDate.AddDays(1);
                        searchSettings.creationTimeTo = currentDate.ToString(dateFormatString);
                        var json = toJSONstring(searchSettings);


                        // POST to the documents "_get" path with the date window as a JSON body.
                        // The reply lists metadata only, not file contents.
                        Task<string> asyncResult = CallRestApiAsync(req.PartyId, String.Format(urlGetDocuments, req.PatientUUID), HttpMethod.Post, json);
                        asyncResult.Wait();
                        easyTIdocumentMetadataSet documentSet = fromJSONstring<easyTIdocumentMetadataSet>(asyncResult.Result);
                        // A null result means the body was empty or not JSON. The raw body becomes
                        // the error, and no protocol lookup or medication entry is added.
                        if (documentSet == null)
                        {
                            cont.ErrorMessage = asyncResult.Result;
                            return cont; //Hier wird abgebrochen, denn alles weitere bringt nicht viel.
                        }
                        else if (documentSet.data == null && documentSet.errors != null && documentSet.errors.Length > 0)
                        {
                            cont.ErrorMessage = documentSet.errors[0].code + " " + documentSet.errors[0].detail;
                            return cont; //Hier wird abgebrochen, denn alles weitere bringt nicht viel.
                        }
                        // Appends one ePAEntry per metadata record to cont.Data, with the entry
                        // type derived from the class and type codes.
                        easyTIdocumentSetToEpaContainer(documentSet.data, cont);


                        // Reads every protocol row stored for this insurance number so that
                        // documents this system uploaded or deleted can be marked.
                        ePATransMissionProtocolRequest tmpReq = new ePATransMissionProtocolRequest();
                        tmpReq.MemberShipId = req.MemberShipId;
                        ePATransMissionProtocolContainer tmpCont = TransMissionProtocol_Get(tmpReq);
                        // Keeps only the newest protocol row per EntryUUID. Example: rows for one
                        // UUID marked Uploaded and later Deleted leave Deleted in the map. Rows
                        // without an EntryUUID are skipped.
                        SortedList<string, ePATransMissionProtocolEntry> transMissionMap = new SortedList<string, ePATransMissionProtocolEntry>();
                        foreach (var e in tmpCont.Data)
                        {
                            if (!string.IsNullOrEmpty(e.EntryUUID))
                            {
                                if (transMissionMap.ContainsKey(e.EntryUUID))
                                {
                                    if (transMissionMap[e.EntryUUID].AccessDate < e.AccessDate)
                                    {
                                        transMissionMap[e.EntryUUID] = e;
                                    }
                                }
                                else
                                {
                                    transMissionMap.Add(e.EntryUUID, e);
                                }
                            }
                        }
                        // Entries that came from the gateway carry zero ids, so the requester's
                        // care provider and user are filled in. Entries that appear in the
                        // protocol take their AccessType and PatientRecordEntryId from the newest
                        // row.
                        foreach (var e in cont.Data)
                        {
                            if (e.CareProviderId == 0)
                            {
                                e.CareProviderId = req.CareProviderId;
                            }
                            if (e.UserId == 0)
                            {
                                e.UserId = req.UserId;
                            }

                            if (!string.IsNullOrEmpty(e.EntryUUID) && transMissionMap.ContainsKey(e.EntryUUID))
                            {
                                e.AccessType = transMissionMap[e.EntryUUID].AccessType;
                                e.PatientRecordEntryId = transMissionMap[e.EntryUUID].PatientRecordEntryId;
                            }
                        }

                        //Die Medikationsliste noch als Ausgabedokumente, da sie nicht in eAP.FD gefunden wird
                        ePAEntry entry = new ePAEntry();
                        entry.AccessType = ePAAccessType.Unknown;
                        entry.Author = "Automatisch erzeugt";
                        entry.PatientUUID = cont.PatientUUID;
                        entry.CostCenterId = cont.CostCenterId;
                        entry.Created = DateTime.Now;
                        entry.EntryType = SystemEntryType.MedicationList;
                        entry.ShortText = "ePA Medikationsliste";
                        entry.Text = "ePA elektronische Medikationsliste";
                        cont.Data.Add(entry);

                        return cont;
                    }
                }
            }
            return cont;
        }

        /// <summary>
        /// ePA-Dokument holen
        /// </summary>
        /// <param name="req">ePA-Request</param>
        /// <returns>entry mit dem Dokument, sonst null. Wenn bei MedicationPDF kein Fehler im Container, dann LastModifiedDate gesetzt</returns>
        [WebMethod]
        public ePAEntry GetePADocument(ePARequest req)
        {
            ePAEntry entry = null;
            if (IsePaActive(req.PartyId))
            {                    
                if (req != null && !String.IsNullOrEmpty(req.MemberShipId))
                {
                    EnsureMembershipID(req);
                    if (String.IsNullOrEmpty(req.PatientUUID))
                    {
                        req.PatientUUID = FindUUIDForPatient(req.PartyId, req.MemberShipId);
                    }

                    if (!String.IsNullOrEmpty(req.PatientUUID))
                    {
                        // The single-document endpoint also needs the repository id, which is sent
                        // as a header next to the UUID and identifier in the path.
                        Dictionary<string, string> headers = new Dictionary<string, string>();
                        headers.Add("repositoryUniqueId", req.RepositoryUniqueId);
                        try{
                            // CallRestApiAsyncGetBytes throws on a non-success HTTP status. Wait
                            // wraps that in an AggregateException, which the catch below turns
                            // into ErrorMessage.
                            var resultTask = CallRestApiAsyncGetBytes(req.PartyId, String.Format(urlGetSingleDocument, req.PatientUUID, req.Identifier), headers);
                            resultTask.Wait();

                            byte[] content = resultTask.Result;
                            // A successful but empty response still produces an entry, with an
                            // error text and no container.
                            if (content == null || content.Length == 0)
                            {
                                entry = new ePAEntry();
                                entry.ErrorMessage = "Fehler beim Laden des Dokuments aus der ePA." + Environment.NewLine + "Es wurde keine Datei zurückgeliefert";
                            }
                            else
                            {
                                // The body is always labelled as a PDF with a fixed file name. The
                                // bytes are not inspected. The repository id and identifier are
                                // copied so the document can be matched later.
                                entry = new ePAEntry();
                                entry.Container = new ePAAttachmentContainer() { 
                                    FileExtension = "pdf", 
                                    FileName = "EPA-Dokument.pdf", 
                                    FileContent = content, 
                                    RepositoryIdentifier = req.RepositoryUniqueId,
                                    Identifier = req.Identifier
                                };
                            }
                        }
                        catch (Exception ex)
                        {
                            // entry is only assigned after the download succeeds, so inside the
                            // catch it is normally still null and a new entry is created to carry
                            // the message.
                            if (entry == null)
                            {
                                entry = new ePAEntry();
                            }
                            entry.ErrorMessage = ex.Message;
                        }
                        return entry;
                    }
                }
            }
            // Null when the party is inactive, the membership id is empty or no UUID was found.
            // Errors after the UUID lookup come back in an entry instead.
            return entry;
        }


        /// <summary>
        /// ePA-Medikationspdf holen
        /// </summary>
        /// <param name="req">ePA-Request</param>
        /// <returns>entry mit dem Dokument, sonst null. Wenn bei MedicationPDF kein Fehler im Container, dann LastModifiedDate gesetzt</returns>
        [WebMethod]
        public ePAEntry GetePAMedication(ePARequest req)
        {
            
            ePAEntry entry = null;
            if (IsePaActive(req.PartyId))
            {
                if (req != null && !String.IsNullOrEmpty(req.MemberShipId))
                {
                    EnsureMembershipID(req);
                    if (String.IsNullOrEmpty(req.PatientUUID))
                    {
                        req.PatientUUID = FindUUIDForPatient(req.PartyId, req.MemberShipId);
                    }

                    if (!String.IsNullOrEmpty(req.PatientUUID))
                    {
                        try
                        {
                            // Fetches the medication list as a PDF rendered by the gateway for
                            // this patient UUID. No card handle or extra headers are needed.
                            var resultTask = CallRestApiAsyncGetBytes(req.PartyId, String.Format(urlGetMedicationPdf, req.PatientUUID));
                            resultTask.Wait();

                            byte[] content = resultTask.Result;
                            if (content == null || content.Length == 0)
                            {
                                entry = new ePAEntry();
                                entry.ErrorMessage = "Fehler beim Laden des Dokuments aus der ePA." + Environment.NewLine + "Es wurde keine Datei zurückgeliefert";
                            }
                            else 
                            {
                                entry = new ePAEntry();
                                entry.AccessType = ePAAccessType.Unknown;
                                entry.Author = "Automatisch erzeugt";
                                entry.PatientUUID = req.PatientUUID;
                                entry.CostCenterId = req.CostCenterId;
                                entry.Created = DateTime.Now;
                                entry.EntryType = SystemEntryType.MedicationList;
                                entry.ShortText = "ePA Medikationsliste";
                                // The text carries the download day, and the file name below also
                                // includes the membership id and time to the second. Two downloads
                                // in different seconds therefore get different names.
                                entry.Text = "ePA elektronische Medikationsliste vom " + DateTime.Now.ToString("dd.MM.yyyy");
                                entry.Container = new ePAAttachmentContainer() { 
                                    FileExtension = "pdf", 
                                    FileName = "EPA-Medikationsliste_" + req.MemberShipId + "_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".pdf", 
                                    Title = entry.Text, 
                                    FileContent = content, 
                                    RepositoryIdentifier = req.RepositoryUniqueId,
                                    Identifier = req.Identifier
                                };
                            }
                        }
                        catch (Exception ex)
                        {
                            if (entry == null)
                            {
                                entry = new ePAEntry();
                            }
                            // The message comes from the caught exception. After a failed Wait
                            // that is the AggregateException's own text, and the HTTP detail sits
                            // in its inner exception.
                            entry.ErrorMessage = ex.Message;
                        }
                        return entry;
                    }
                }
            }
            return entry;
        }

        [Obsolete]
        public ePAEntry GetePAMedicationOld(ePARequest req)
        {
            // Unlike GetePAMedication, this always returns an entry object. It has no container
            // when the party is inactive, no card handle is known or the body is empty.
            ePAEntry entry = new ePAEntry();


            if (IsePaActive(req.PartyId))
            {
                if (_ActualSMCB == null)
                {
                    _ActualSMCB = GetSMCBData(req.PartyId);
                }

                if (req != null && !String.IsNullOrEmpty(req.MemberShipId))
                {
                    EnsureMembershipID(req);
                    // The stateless XHTML endpoint needs the SMCB card handle, the insurance
                    // number and the record host as headers. If no SMCB card was found, no request
                    // is sent.
                    string smcbHandle = _ActualSMCB != null ? _ActualSMCB.CardHandle : String.Empty;
                    string ePaHost = GetePAHost(req.PartyId, req.MemberShipId);
                    if (!string.IsNullOrEmpty(smcbHandle))
                    {
                        Dictionary<string, string> headers = new Dictionary<string, string>() {
                        { "kvnr", req.MemberShipId },
                        { "epaHost", ePaHost },
                        {"cardHandle", smcbHandle}
                    };


                        var resultTask = CallRestApiAsyncGetBytes(req.PartyId, urlGetMedication, headers);
                        resultTask.Wait();

                        // The bytes are decoded as UTF-8 and encoded again for the container. Size
                        // holds the string's character count.
                        string result = System.Text.Encoding.UTF8.GetString(resultTask.Result);
                        if (!string.IsNullOrEmpty(result))
                        {
                            entry.Container = new ePAAttachmentContainer()
                            {
                                ContentType = "application/xhtml+xml",
                                FileContent = System.Text.Encoding.UTF8.GetBytes(result),
                                FileExtension = "html",
                                FileName = "medication.html",
                                Size = result.Length
                            };                            
                        }
                    }
                }
            }
            return entry;
        }

        /// <summary>
        /// Prüft, ob für die Versichertennummer eine aktive Patientenakte in EasyTI existiert.
        /// </summary>
        /// <param name="req">ePA-Request</param>
        /// <returns>ePAContainer, bei Problemen mit gesetzter Fehlermeldung</returns>
        [WebMethod]
        [Obsolete]
        public ePAContainer HasePA(ePARequest req)
        {
            ePAContainer cont = new ePAContainer(req);
            if (IsePaActive(req.PartyId))
            {
                if (req != null && !String.IsNullOrEmpty(req.MemberShipId))
                {
                    EnsureMembershipID(req);
                    // Searches by insurance number. searchPatient returns an object whose errors
                    // array is filled, not null, when the lookup fails.
                    easyTIpatient patientToSearch = new easyTIpatient(req.MemberShipId);
                    easyTIpatient foundPatient = searchPatient(req.PartyId, patientToSearch);
                    if (foundPatient != null)
                    {
                        if (foundPatient.errors == null || foundPatient.errors.Length == 0)
                        {
                            // A patient found without errors but flagged inactive counts as having
                            // no usable record.
                            if (!foundPatient.active)
                            {
                                cont.ErrorMessage = "Patientenakte ist als inaktiv markiert.";
                            }
                        }
                        if (foundPatient.errors != null && foundPatient.errors.Length > 0)
                        {
                            // Appends to any earlier message (null plus a string gives just the
                            // string). Errors from searchPatient begin with a generic failure line
                            // followed by the gateway's own errors.
                            cont.ErrorMessage += string.Join("\r\n ", foundPatient.errors);
                        }
                    }
                    else
                    {
                        cont.ErrorMessage = "Patientenakte wurde nicht gefunden.";
                    }
                }
                else if (req == null)
                {
                    // Replaces the container with an empty one that only carries the message.
                    cont = new ePAContainer() { ErrorMessage = "Suchparameter für ePA waren leer!" };
                }
            }
            return cont;
        }
    #endregion
#region SaveEPA-ActionMethods

        /// <summary>
        /// Lädt die Dokumente des Containers in die ePA hoch und protokolliert erfolgreiche Übertragungen.
        /// </summary>
        /// <param name="cont">Container mit den zu speichernden Dokumenten</param>
        /// <returns>Der Container, bei Fehlern mit Fehlermeldungen an den Einträgen</returns>
        [WebMethod]
        public ePAContainer SaveePA(ePAContainer cont)
        {
            // The card is loaded before the loop because metaDataAuthor reads its TelematikId for
            // every uploaded document.
            if (IsePaActive(cont.PartyId))
            {
                if (_ActualSMCB == null)
                {
                    _ActualSMCB = GetSMCBData(cont.PartyId);
                }
                // Stops only when there are no entries at all. If just the first entry lacks a
                // file, this is logged and each entry without a container is flagged inside the
                // loop.
                if (cont.Data == null || cont.Data.Count == 0 || cont.Data[0].Container == null)
                {
                    Trace.TraceError("Keine Datei im ePA-Container enthalten!");
                    if (cont.Data == null || cont.Data.Count == 0)
                        return cont;
                }
                // Resolves the UUID once for the whole container. If none is found, nothing is
                // uploaded and the entries get no error message.
                EnsurePatientUUID(cont);
                if (cont != null && !String.IsNullOrEmpty(cont.PatientUUID))
                {
                    foreach (var e in cont.Data)
                    {
                        if (String.IsNullOrEmpty(e.PatientUUID))
                        {
                            e.PatientUUID = cont.PatientUUID;
                        }
                        if (e.Container == null)
                        {
                            e.ErrorMessage = "Keine Datei im ePA-Eintrag enthalten!";
                            continue;
                        }
                        // One metadata record and one submission set per document. Passing two
                        // JSON parts plus the file makes CallRestApiAsyncWithFile build a
                        // multipart request.
                        easyTIdocumentMetadataSet_data metadata = epaContainerToMetadataSet(cont, e);
                        easyTIdocumentSubmissionSet_data submissionSet = epaContainerToSubmissionSet(cont, e);
                        string[] jsonParts = new string[] { toJSONstring(metadata), toJSONstring(submissionSet) };
                        var resultTask = CallRestApiAsyncWithFile(cont.PartyId, String.Format(urlUploadDocument, cont.PatientUUID), HttpMethod.Post, jsonParts, null, e.Container.FileContent, e.Container.FileName);
                        resultTask.Wait();
                        // Three outcomes. A body that is not JSON becomes the error text. An error
                        // list without data reports the first error. Data with at least one record
                        // means success. An empty data array with no errors leaves the entry
                        // unchanged.
                        easyTIdocumentMetadataSet uploadResult = fromJSONstring<easyTIdocumentMetadataSet>(resultTask.Result);
                        if (uploadResult == null)
                        {
                            e.ErrorMessage = "Fehler beim Speichern des Dokuments in der ePA.\r\n\r\nAntwort: \r\r" + resultTask.Result;
                        }
                        else if (uploadResult.data == null && uploadResult.errors != null && uploadResult.errors.Length > 0)
                        {
                            e.ErrorMessage = uploadResult.errors[0].code + " " + uploadResult.errors[0].detail;
                        }
                        else if (uploadResult.data != null && uploadResult.data.Length > 0)
                        {
                            // Stores the ids the gateway assigned to the first returned document.
                            // GetePA later uses EntryUUID to match this upload with its protocol
                            // row.
                            e.DocumentIdentifier = uploadResult.data[0].uniqueId;
                            e.EntryUUID = uploadResult.data[0].entryUUID;
                            e.AccessType = ePAAccessType.Uploaded;
                            // Writes a new protocol row for each successful upload.
                            AddTransMissionProtocollEntryToDb(cont, e);
                        }
                    }
                }
            }
            return cont;
        }

        /// <summary>
        /// Löscht die Dokumente des Containers aus der ePA und protokolliert die Löschung.
        /// </summary>
        /// <param name="cont">Container mit den zu löschenden Dokumenten</param>
        /// <returns>Der Container, bei Fehlern mit Fehlermeldungen an den Einträgen</returns>
        [WebMethod]
        public ePAContainer DeleteePADocument(ePAContainer cont)
        {
            if (IsePaActive(cont.PartyId))
            {
                if (_ActualSMCB == null)
                {
                    _ActualSMCB = GetSMCBData(cont.PartyId);
                }
                // Only logged here. Deletion does not need file contents, so the loop below still
                // runs for every entry.
                if (cont.Data == null || cont.Data.Count == 0 || cont.Data[0].Container == null)
                {
                    Trace.TraceError("Keine Datei im ePA-Container enthalten!");
                }
                EnsurePatientUUID(cont);
                if (cont != null && !String.IsNullOrEmpty(cont.PatientUUID))
                {
                    foreach (var e in cont.Data)
                    {
                        if (String.IsNullOrEmpty(e.PatientUUID))
                        {
                            e.PatientUUID = cont.PatientUUID;
                        }
                        if (!String.IsNullOrEmpty(e.PatientUUID))
                        {
                            try
                            {
                                // The document is addressed by its EntryUUID. An entry without one
                                // produces a path with an empty segment.
                                var resultTask = CallRestApiAsync(cont.PartyId, String.Format(urlDeleteDocument, e.PatientUUID, e.EntryUUID), HttpMethod.Delete);
                                resultTask.Wait();
                                easyTIStateResult deleteResult = fromJSONstring<easyTIStateResult>(resultTask.Result);
                                // An empty body counts as success: the entry is marked Deleted and
                                // protocolled. A body that is not JSON becomes the error text.
                                // JSON without data but with a message reports that message. Any
                                // other JSON leaves the entry unchanged.
                                if (deleteResult == null && String.IsNullOrEmpty(resultTask.Result))
                                {
                                    e.AccessType = ePAAccessType.Deleted;
                                    AddTransMissionProtocollEntryToDb(cont, e);
                                }
                                else if (deleteResult == null)
                                {
                                    e.ErrorMessage = resultTask.Result;
                                }
                                else if (deleteResult.Data == null && !String.IsNullOrEmpty(deleteResult.ErrorMessage))
                                {
                                    e.ErrorMessage = deleteResult.ErrorMessage;
                                }
                            }
                            catch (Exception ex)
                            {
                                e.ErrorMessage = ex.Message;
                            }
                        }
                    }
                }
            }
            return cont;
        }


        /// <summary>
        /// Have it because first easyTI only gives us partynr but we need an uuid for the place where we downlaod the data
        /// In GetePA there is also a possibility to get the uuid but not here
        /// </summary>
        /// <param name="cont"></param>
        private void EnsurePatientUUID(ePAContainer cont)
        {
            // Uploads and deletes arrive as containers without a UUID, so the UUID is found here
            // by insurance number and stored on the container for the remaining entries.
            if (String.IsNullOrEmpty(cont.PatientUUID))
            {
                EnsureMembershipID(cont);
                cont.PatientUUID = FindUUIDForPatient(cont.PartyId, cont.MemberShipId);
            }
        }

        private string FindUUIDForPatient(long partyId, string membershipId)
        {
            // Returns string.Empty when the party is inactive or the search gives no patient. On
            // failure, searchPatient returns an object with an empty easytiUUID, so that also ends
            // up as empty.
            string patientUUID = string.Empty;
            if (IsePaActive(partyId))
            {
                easyTIpatient patientToSearch = new easyTIpatient(membershipId);
                easyTIpatient resultPatient = searchPatient(partyId, patientToSearch);
                if (resultPatient != null)
                {
                    patientUUID = resultPatient.easytiUUID;
                }
            }
            return patientUUID;
        }



        private easyTIpatient searchPatient(long partyId, easyTIpatient patientSearch)
        {
            // Starts with an empty patient, so this method returns an object even when the party
            // is inactive. Callers must check errors or the UUID, not null.
            easyTIpatient result = new easyTIpatient();
            if (IsePaActive(partyId))
            {

                var asyncResult = CallRestApiAsync(partyId, urlSearchPatient, HttpMethod.Post, toJSONstring(patientSearch));
                asyncResult.Wait();
                easyTIpatientSearchResults resultDocumentSettings = fromJSONstring<easyTIpatientSearchResults>(asyncResult.Result); 
                // The lookup counts as failed when the body did not parse, the gateway reported
                // errors, or no patient matched.
                if (resultDocumentSettings == null || resultDocumentSettings.errors.Length != 0 || resultDocumentSettings.data == null || resultDocumentSettings.data.Length == 0)
                {
                    // The German summary line always comes first, followed by the gateway's own
                    // messages.
                    List<string> errors = new List<string>() { "Abruf des Patienten in EasyTI fehlgeschlagen." };
                    if (resultDocumentSettings != null && resultDocumentSettings.errors != null && resultDocumentSettings.errors.Length != 0)
                    {
                        errors.AddRange(resultDocumentSettings.errors);
                    }
                    result.errors = errors.ToArray();
                }
                else
                {
                    // When several patients match, only the first is used.
                    result = resultDocumentSettings.data[0];
                }
            }
            return result;
        }


        /// <summary>
        /// Logs only. The method neither throws nor returns a value, so callers go on with an empty
        /// insurance number.
        /// </summary>
        private void EnsureMembershipID(ePARequest req)
        {
            if (req == null || string.IsNullOrEmpty(req.MemberShipId))
            {
                System.Diagnostics.Trace.TraceError("ePA-Anfrage enthält keine Versichertennummer!");
            }
        }

        /// <summary>
        /// Container variant of the same check, called from EnsurePatientUUID. It also logs only.
        /// </summary>
        private void EnsureMembershipID(ePAContainer cont)
        {
            if (cont == null || string.IsNullOrEmpty(cont.MemberShipId))
            {
                System.Diagnostics.Trace.TraceError("ePA-Container enthält keine Versicherten-ID!");
            }
        }

        /// <summary>
        /// Retrieves the SMBC state.
        /// </summary>
        /// <returns>The SMBC state.</returns>
        public SMCBState GetSMCBState(long partyId)
        {
            // Undefined covers an inactive party, no matching card, a missing PIN_SMC status and
            // any status string other than the two handled below.
            SMCBState result = SMCBState.Undefined;
            if (IsePaActive(partyId))
            {
                if (_ActualSMCB == null)
                {
                    // The card data, and with it the PIN status, is fetched only while the cache
                    // is empty. A PIN verified after the first fetch is not seen by this instance.
                    _ActualSMCB = GetSMCBData(partyId);
                }
                if (_ActualSMCB != null && _ActualSMCB.PinStatusByType.PIN_SMC != null)
                {
                    switch (_ActualSMCB.PinStatusByType.PIN_SMC.Status)
                    {
                        case "VERIFIED":
                            result = SMCBState.PIN_Verified;
                            break;
                        case "VERIFIABLE":
                            result = SMCBState.PIN_Verifiable;
                            break;
                    }
                }
            }

            return result;
                        
        }

        public easyTIcardResult_data GetSMCBData(long partyId)
        {
            easyTIcardResult_data smcb = null;
            if (IsePaActive(partyId))
            {
                // Lists the cards of the SMCB type. forceRefresh asks the gateway for fresh card
                // data instead of a cached list.
                var asyncResult = CallRestApiAsync(partyId, urlGetSMCB, HttpMethod.Get);
                asyncResult.Wait();
                easyTIcardResult result = fromJSONstring<easyTIcardResult>(asyncResult.Result);
                if (result != null && result.data != null && result.data.Length > 0)
                {                   
                    List<easyTIcardResult_data> tmpList = new List<easyTIcardResult_data>();
                    tmpList.AddRange(result.data);
                    // Goes through the configured connector profiles in order and takes the first
                    // card whose CtId equals a profile's CardTerminalID. Example: cards in
                    // terminals A and B with profiles ordered [B, A] give the card in B. If no
                    // profile matches, the result is null even when cards exist.
                    IPatientManagementService ps = ServiceManager.GetService<IPatientManagementService>();
                    List<ConnectorConfigProfile> connectorProfiles = new List<ConnectorConfigProfile>();
                    connectorProfiles.AddRange(ps.GetAllConnectorConfigurationProfiles());
                    if (connectorProfiles.Count > 0)
                    {
                        foreach (var profile in connectorProfiles)
                        {
                            var foundSMCB = tmpList.Find(p => p.CtId.Equals(profile.CardTerminalID));
                            if (foundSMCB != null)
                            {
                                smcb = foundSMCB;
                                break;
                            }
                        }
                    }
                }
            }
            return smcb;
        }

        private string GetCardSMCBHandle(long partyId, string preSelectedCardHandle)
        {
            return GetCardHandle(partyId, urlGetSMCB, preSelectedCardHandle);
        }
        private string GetCardEGKHandle(long partyId, string preSelectedCardHandle, string memberShipId)
        {
            return GetCardHandle(partyId, urlGetEGK, preSelectedCardHandle, memberShipId);
        }
        /// <summary>
        /// Unlike the web methods, this does not check the active flag. With no cards listed, or an
        /// unreadable response, it returns string.Empty.
        /// </summary>
        private string GetCardHandle(long partyId, string url, string preSelectedCardHandle, string memberShipId = null)
        {
            string cardHandle = String.Empty;
            var asyncResult = CallRestApiAsync(partyId, url, HttpMethod.Get);
            asyncResult.Wait();
            easyTIcardResult result = fromJSONstring<easyTIcardResult>(asyncResult.Result);
            if (result != null && result.data != null && result.data.Length > 0)
            {
                foreach (var data in result.data)
                {
                    // preSelectedCardHandle is compared with the card's CtId, not its CardHandle.
                    // Example: cards (T1, h1) and (T2, h2) with preselection "T2" give h2.
                    if (!String.IsNullOrEmpty(preSelectedCardHandle))
                    {
                        if (data.CtId.Equals(preSelectedCardHandle))
                        {
                            cardHandle = data.CardHandle;
                            break;
                        }
                    }
                    else if (!string.IsNullOrEmpty(memberShipId))
                    {
                        // Used only when no preselection was given. The first card whose Kvnr
                        // equals the membership id wins.
                        if (data.Kvnr.Equals(memberShipId))
                        {
                            cardHandle = data.CardHandle;
                            break;
                        }
                    }
                    else
                    {
                        //Wenn nur eine Karte im System steckt, brauche ich nicht soooo genau suchen. Anderenfalls irgendeine Karte nehmen.
                        cardHandle = result.data[0].CardHandle;
                        break;
                    }
                }
                //Falls nach sorgfältiger Suche herausgefunden wird, dass gar keine Karte explizit ausgewählt war, auch irgendeine Karte nehmen.
                if (String.IsNullOrEmpty(cardHandle))
                {
                    // If a preselection or membership id matched no card, the first listed card is
                    // used.
                    cardHandle = result.data[0].CardHandle;
                }
            }            
            return cardHandle;
        }

        #endregion
#endregion
        #region easyTIMethods
        #region Communication


        /// <summary>
        /// Wraps the single JSON string in a one-element array, so the shared method sends it as a
        /// plain JSON body and not as multipart.
        /// </summary>
        public async Task<string> CallRestApiAsync(long partyId, string url, HttpMethod method, string jsonBody = null, Dictionary<string, string> additionalHeaders = null)
        {
            return await CallRestApiAsyncWithFile(partyId,url, method, new string[] { jsonBody }, additionalHeaders);
        }

        public async Task<string> CallRestApiAsyncWithFile(long partyId, string url, HttpMethod method, string[] jsonBody = null, Dictionary<string, string> additionalHeaders = null, byte[] file = null, string filename = null)
        {
            // A new HttpClient is created and disposed for every call. Authorization therefore
            // goes into its default headers without affecting other requests.
            using (var client = new HttpClient()) 
            {
                var request = new HttpRequestMessage(method, easyTIbaseURL(partyId) + url);
                string accessToken = string.Empty;
                // Party 0 or lower, and the login URL itself, are sent without a token.
                if (partyId > 0 && url != urlLogin)
                {
                    accessToken = GetAccessToken(partyId);
                }
                if (!String.IsNullOrEmpty(accessToken))
                {
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
                }

                if (additionalHeaders != null && additionalHeaders.Count > 0)
                {
                    foreach (var addHead in additionalHeaders)
                    {                        
                        // Extra headers are added to this request only. Calls such as the record
                        // status lookup use them to pass kvnr.
                        request.Headers.Add(addHead.Key, addHead.Value);
                    }
                }

                // A body is attached only for POST. GET and DELETE calls send none, even if one is
                // passed.
                if (jsonBody != null && jsonBody.Length > 0 && method == HttpMethod.Post)
                {
                    if (jsonBody.Length == 1 && file == null)
                    {
                        request.Content = new StringContent(jsonBody[0], System.Text.Encoding.UTF8, "application/json");
                        // These are sent as plain request headers named contentType and
                        // contentLength, in addition to the Content-Type that StringContent sets.
                        // The length is the string's character count.
                        request.Headers.Add("contentType", "application/json");
                        request.Headers.Add("contentLength", jsonBody[0].Length.ToString());                       
                    }
                    else
                    {
                        var content = new MultipartFormDataContent();

                        // The field names documentsMetadata, submissionSetMetadata and documents
                        // are what the upload endpoint expects. The metadata parts are added only
                        // when exactly two JSON strings are passed.
                        if (jsonBody.Length == 2)
                        {
                            content.Add(new StringContent(jsonBody[0], System.Text.Encoding.UTF8, "application/json"), "documentsMetadata");
                            content.Add(new StringContent(jsonBody[1], System.Text.Encoding.UTF8, "application/json"), "submissionSetMetadata");
                        }
                        if (file != null)
                        {
                            var fileContent = new StreamContent(new System.IO.MemoryStream(file));
                            // The file part is always declared as PDF, whatever its content.
                            fileContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/pdf");
                            content.Add(fileContent, "documents", filename);
                        }

                        request.Content = content;

                        request.Headers.Add("contentType", "multipart/form-data");
                    }
                }
                // The status code is not checked, so error responses come back as text too.
                // Callers tell success from failure by whether the body deserializes.
                var result = await client.SendAsync(request);
                return await result.Content.ReadAsStringAsync();
            }
        }

        public async Task<byte[]> CallRestApiAsyncGetBytes(long partyId, string url, Dictionary<string, string> additionalHeaders = null)
        {
            using (var client = new HttpClient())
            {
                // GetAccessToken is called twice. The second call returns the cached token without
                // another login.
                if (!String.IsNullOrEmpty(GetAccessToken(partyId)))
                {
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", GetAccessToken(partyId));
                }

                if (additionalHeaders != null && additionalHeaders.Count > 0)
                {
                    foreach (var addHead in additionalHeaders)
                    {
                        // Added to DefaultRequestHeaders, which is fine only because the client is
                        // created per call.
                        client.DefaultRequestHeaders.Add(addHead.Key, addHead.Value);
                    }
                }               

                var result = await client.GetAsync(easyTIbaseURL(partyId) + url);
                // Unlike the string variant, this one throws HttpRequestException on a non-success
                // status, and callers rely on their catch blocks for it.
                result.EnsureSuccessStatusCode();

                return await result.Content.ReadAsByteArrayAsync();               
            }
        }
        #endregion
      


        #region MetaDataMethods
        /// <summary>
        /// converts a easyTIdocumentMetadataSet_data-Schema-Array to ePAContainer
        /// </summary>
        /// <param name="data"></param>
        /// <param name="cont"></param>
        /// <returns></returns>
        public ePAContainer easyTIdocumentSetToEpaContainer(easyTIdocumentMetadataSet_data[] data, ePAContainer cont)
        {
            // A null array only logs and returns the container unchanged. GetePA handles null data
            // with errors before reaching this.
            if (data == null)
            {
                Trace.TraceError("ePA-Datensatz ist leer");
                return cont;
            }
            foreach (var e in data) 
            {
                // Each record starts as Report and changes only for the class and type code pairs
                // below. Example: Laborergebnisse with ErgebnisseVirologie gives Laboratory, while
                // Brief with any type other than Arztberichte stays Report.
                SystemEntryType entryType = SystemEntryType.Report;
                if (ClassCode.Laborergebnisse.Id.Equals(e.classCode.code))
                {
                    if (TypeCode.Arztberichte.Id.Equals(e.typeCode.code) ||
                        TypeCode.ErgebnisseDiagnostik.Id.Equals(e.typeCode.code) ||
                        TypeCode.ErgebnisseFunktionsdiagnostik.Id.Equals(e.typeCode.code) ||
                        TypeCode.ErgebnisseImmunologie.Id.Equals(e.typeCode.code) ||
                        TypeCode.ErgebnisseMikrobiologie.Id.Equals(e.typeCode.code) ||
                        TypeCode.ErgebnisseVirologie.Id.Equals(e.typeCode.code))
                    {
                        entryType = SystemEntryType.Laboratory;
                    }
                    
                }
                else if (ClassCode.Brief.Id.Equals(e.classCode.code))
                {
                    if (TypeCode.Arztberichte.Id.Equals(e.typeCode.code))
                    {
                        entryType = SystemEntryType.Letter;
                    }
                }
                else if (ClassCode.Befundbericht.Id.Equals(e.classCode.code))
                {
                    if (TypeCode.Arztberichte.Id.Equals(e.typeCode.code))
                    {
                        entryType = SystemEntryType.Report;
                    }
                    else if (TypeCode.ErgebnissebildgebenderDiagnostik.Id.Equals(e.typeCode.code))
                    {
                        entryType = SystemEntryType.FindingReport;
                    }
                }
                else if (ClassCode.Planungsdokument.Id.Equals(e.classCode.code))
                {
                    // Planungsdokument and Verordnung map the same type codes to the same entry
                    // types.
                    if (TypeCode.MedikamentöseTherapien.Id.Equals(e.typeCode.code))
                    {
                        entryType = SystemEntryType.Medication;
                    }
                    else if (TypeCode.Verordnungen.Id.Equals(e.typeCode.code))
                    {
                        entryType = SystemEntryType.Therapy;
                    }
                }
                else if (ClassCode.Verordnung.Id.Equals(e.classCode.code))
                {
                    if (TypeCode.MedikamentöseTherapien.Id.Equals(e.typeCode.code))
                    {
                        entryType = SystemEntryType.Medication;
                    }
                    else if (TypeCode.Verordnungen.Id.Equals(e.typeCode.code))
                    {
                        entryType = SystemEntryType.Therapy;
                    }
                }
                // Created comes from parseDate, so a creation time that cannot be read becomes
                // DateTime.MinValue. A missing language defaults to de-DE, and the content type is
                // always set to PDF.
                ePAEntry entry = new ePAEntry()
                {
                    AccessType = ePAAccessType.Unknown,
                    Author = getAuthorString(e.author),
                    CostCenterId = cont.CostCenterId,
                    Created = parseDate(e.creationTime),
                    EntryType = entryType,
                    ShortText = e.title,
                    Text = e.title,
                    PatientUUID = cont.PatientUUID,
                    EntryUUID = e.entryUUID,
                    DocumentIdentifier = e.uniqueId,
                    Container = new ePAAttachmentContainer()
                    {
                        Creation = parseDate(e.creationTime),
                        ContentType = "application/pdf",
                        Identifier = e.uniqueId,
                        RepositoryIdentifier = e.repositoryUniqueId,
                        Language = e.languageCode!=null?e.languageCode.code:"de-DE",
                        Title = e.title
                    }
                };
                cont.Data.Add(entry);
            }                   
            return cont;
        }

        private string getAuthorString(easyTIauthor[] authorEntries)
        {
            // Uses each author object's ToString and joins the results with ", ".
            return string.Join(", ", authorEntries.Select(a => a.ToString()));
        }

        /// <summary>
        /// Converts a ePAContainer and ePAEntry Object-Structure to a easyTIdocumentMetadataSet_data-Schema
        /// </summary>
        /// <param name="cont"></param>
        /// <returns></returns>
        public easyTIdocumentMetadataSet_data epaContainerToMetadataSet(ePAContainer cont, ePAEntry entry)
        {
            // Returns null when either argument is null. SaveePA serializes that null as the
            // metadata part.
            if (cont == null || entry == null) return null;

            // The class and type codes come from the entry's mapping properties. If one of them is
            // null, the matching JSON field is sent as null.
            ePAMetaEntry classCode = entry.ClassCodeEasyTI;
            ePAMetaEntry formatCode = FormatCode.FromSystemEntryType(entry);
            ePAMetaEntry typeCode = entry.EntryTypeEasyTI;


            easyTIdocumentMetadataSet_data nextEntry = new easyTIdocumentMetadataSet_data()
            {
                author = metaDataAuthor(entry),
                classCode = classCode != null ? new easyTIsystemCode() { code = classCode.Id, system = classCode.Oid } : null,
                confidentialityCode = new easyTIsystemCode[] { 
                    new easyTIsystemCode(){code="N", system="2.16.840.1.113883.5.25"}  //Have only normal confidentialityCodes
                },
                creationTime = DateTime.UtcNow.ToString(dateFormatString),
                eventCodeList = new easyTIsystemCode[0],
                formatCode = formatCode != null ? new easyTIsystemCode() { code = formatCode.Id, system = formatCode.Oid } : null,
                healthCareFacilityTypeCode = new easyTIsystemCode() { code = HealthcareFacilityType.ResidentPhysician.Id, system = HealthcareFacilityType.ResidentPhysician.Oid },
                languageCode = new easyTIsystemCode() { code = "de-DE", system = "urn:oid:1.2.276.0.76.11.588" },
                mimeType = "application/pdf",
                practiceSettingCode = new easyTIsystemCode() { code =  entry.PracticeSettingEasyTI.Id, system = entry.PracticeSettingEasyTI.Oid },
                referenceIdList = new string[0],
                title = entry.Container.Title,
                typeCode = typeCode != null ? new easyTIsystemCode() { code = typeCode.Id, system = typeCode.Oid } : null,
                uniqueId = entry.Container.Identifier,
                repositoryUniqueId = entry.Container.RepositoryIdentifier,
                uri = entry.Container.Url
            };

            return nextEntry;
        }


        public easyTIdocumentSubmissionSet_data epaContainerToSubmissionSet(ePAContainer cont, ePAEntry entry)
        {
            if (cont == null || entry == null) return null;

            // Entries without a content type code fall back to VeranlassungDurchPatient.
            ePAMetaEntry contentTypeCode = entry.ContentTypeEasyTI != null ? entry.ContentTypeEasyTI : ContentTypeCode.VeranlassungDurchPatient;



            easyTIdocumentSubmissionSet_data submissionEntry = new easyTIdocumentSubmissionSet_data()
            {
                author = metaDataAuthorSingleInstitution(entry),
                contentTypeCode = new easyTIsystemCode() { code = contentTypeCode.Id, system = contentTypeCode.Oid },
                uniqueId = entry.Container.Identifier,
                repositoryUniqueId = entry.Container.RepositoryIdentifier
            };
            return submissionEntry;
        }

        /// <summary>
        /// Builds one author: the care provider's name and title, with the first of its numbers
        /// sent as LANR (empty if it has none), plus the cost center as institution. The telematic
        /// id comes from the cached SMCB card, so the card must be loaded first, as SaveePA does.
        /// </summary>
        private easyTIauthor[] metaDataAuthor(ePAEntry entry)
        {
            CareProvider cp = CareProvider.FindByID(entry.CareProviderId);
            string lanr = string.Empty;
            if (cp != null && cp.CareProviderNumbers != null && cp.CareProviderNumbers.Items != null && cp.CareProviderNumbers.Items.Count > 0)
            {
                lanr = cp.CareProviderNumbers.Items[0];
            }
            CostCenter cc = CostCenter.FindByID(entry.CostCenterId);
            easyTIauthor[] a = new easyTIauthor[]{
                new easyTIauthor(){
                    authorPerson=new easyTIauthorPerson(){
                        firstName = cp != null ? cp.Vorname : string.Empty, 
                        lastName = cp != null ? cp.Name : string.Empty, 
                        prefix = cp != null ? cp.Titel : string.Empty,
                        identifier = lanr, 
                        identifierType = "LANR"},
                    authorRole = new easyTIsystemCode[]{
                        new easyTIsystemCode(){
                            code = AuthorRole.Behandler.Id,
                            system = AuthorRole.Behandler.Oid}},
                    authorInstitution = new easyTIinstitution[]{
                        new easyTIinstitution(){
                            institutionName = cc != null ? cc.Name : string.Empty, 
                            telematicId = _ActualSMCB != null ? _ActualSMCB.TelematikId : string.Empty}},
                            authorSpecialty = new easyTIsystemCode[]{
                        new easyTIsystemCode()
                        {
                            code = entry.AuthorSpecialityEasyTI.Id,
                            system = entry.AuthorSpecialityEasyTI.Oid 
                        }
                    }
                }
            };

            return a;
        }

        /// <summary>
        /// Same author data as metaDataAuthor, but authorInstitution is a single object instead of
        /// an array, as the submission set schema requires.
        /// </summary>
        private easyTIauthorSingleInstitution[] metaDataAuthorSingleInstitution(ePAEntry entry)
        {
            CareProvider cp = CareProvider.FindByID(entry.CareProviderId);
            string lanr = string.Empty;
            if (cp != null && cp.CareProviderNumbers != null && cp.CareProviderNumbers.Items != null && cp.CareProviderNumbers.Items.Count > 0)
            {
                lanr = cp.CareProviderNumbers.Items[0];
            }
            CostCenter cc = CostCenter.FindByID(entry.CostCenterId);
            easyTIauthorSingleInstitution[] a = new easyTIauthorSingleInstitution[]{
                new easyTIauthorSingleInstitution(){
                    authorPerson=new easyTIauthorPerson(){
                        firstName = cp != null ? cp.Vorname : string.Empty,
                        lastName = cp != null ? cp.Name : string.Empty,
                        prefix = cp != null ? cp.Titel : string.Empty,
                        identifier = lanr,
                        identifierType = "LANR"},
                    authorRole = new easyTIsystemCode[]{
                        new easyTIsystemCode(){
                            code = AuthorRole.Behandler.Id,
                            system = AuthorRole.Behandler.Oid}},
                    authorInstitution = new easyTIinstitution(){
                        institutionName = cc != null ? cc.Name : string.Empty,
                        telematicId = _ActualSMCB != null ? _ActualSMCB.TelematikId : string.Empty}, 
                    authorSpecialty = new easyTIsystemCode[]{
                        new easyTIsystemCode()
                        {
                            code = entry.AuthorSpecialityEasyTI.Id,
                            system = entry.AuthorSpecialityEasyTI.Oid 
                        }
                    }
                }
            };

            return a;
        }
        #endregion

        #endregion

        /// <summary>
        /// Uses the first assignment returned by an empty filter. With none configured it writes to
        /// the console and returns null.
        /// </summary>
        private static TIAssignment getAsssignment(TIConnectorService ticSvc)
        {
            List<TIAssignment> assignments = ticSvc.GetAssignmentsByFilter(new TIAssignmentFilters());
            if (assignments.IsNullOrEmpty())
            {
                Console.WriteLine("Bitte legen Sie zuerst mindestens eine Zuordnung in Praxis4More an. Abbruch.");
                return null;
            }

            return assignments[0];
        }

        #region easyTIProtocol

        /// <summary>
        /// Get all TransMissionProtocolls for a kvnr.
        /// </summary>
        /// <param name="req">ePATransMissionProtocolRequest</param>
        /// <returns>TransMissionProtocol Container with data or null</returns>
        [WebMethod]
        public ePATransMissionProtocolContainer TransMissionProtocol_Get(ePATransMissionProtocolRequest req)
        {
            // Returns null for a null request. Otherwise the data layer looks up the rows for the
            // request's insurance number.
            ePATransMissionProtocolContainer result = null;
            if (req != null)
            {
                using (DbContext context = new DbContext())
                {
                     DataAccessePA daePA = new DataAccessePA(context);
                     result = daePA.TransMissionProtocol_Get(req);
                }
            }
            return result;
        }

        /// <summary>
        /// Save a TransMissionProtocollEntry to the database. A new entry will be created everytime the function is called.
        /// </summary>
        /// <param name="tmpe">ePATransMissionProtocolEntry</param>
        /// <returns>ePATransMissionProtocolEntry with new id set or null</returns>
        [WebMethod]
        public ePATransMissionProtocolEntry TransMissionProtocolEntryToDB(ePATransMissionProtocolEntry tmpe)
        {
            // Each call inserts a new row, so repeated calls for the same document create
            // duplicate history, which GetePA reduces to the newest row.
            ePATransMissionProtocolEntry result = null;
            if (tmpe != null)
            {
                using (DbContext context = new DbContext())
                {
                    DataAccessePA daePA = new DataAccessePA(context);
                    result = daePA.TransMissionProtocolEntryToDB(tmpe);
                }
            }
            return result;
        }

        /// <summary>
        /// Get a TransMissionProtocolEntry by Id.
        /// </summary>
        /// <param name="tmid">id of the TransMissionProtocolEntry</param>
        /// <returns>ePATransMissionProtocolEntry or null</returns>
        [WebMethod]
        public ePATransMissionProtocolEntry TransMissionProtocolEntryFromDB(long tmid)
        {
            // Ids of zero or less return null without opening a database context.
            ePATransMissionProtocolEntry result = null;
            if (tmid > 0)
            {
                using (DbContext context = new DbContext())
                {
                    DataAccessePA daePA = new DataAccessePA(context);
                    result = daePA.TransMissionProtocolEntryFromDB(tmid);
                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Reads the given PDF bytes into a document and returns the bytes of the saved document.
        /// </summary>
        public static byte[] MarkAsPdfA2(byte[] inputPdf)
        {
            using (System.IO.MemoryStream msInput = new System.IO.MemoryStream(inputPdf))
            {
                using (System.IO.MemoryStream msOut = new System.IO.MemoryStream())
                {
                    using (Vintasoft.Imaging.Pdf.PdfDocument doc = new Vintasoft.Imaging.Pdf.PdfDocument(msInput))
                    {
                        string xmp = "<?xpacket begin=\"" + '\uFEFF' + "\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?>\r\n" +
                                      "<x:xmpmeta xmlns:x=\"adobe:ns:meta/\">\r\n" +
                                      " <rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">\r\n" +
                                      "  <rdf:Description rdf:about=\"\"\r\n" +
                                      "    xmlns:pdfaid=\"http://www.aiim.org/pdfa/ns/id/\">\r\n" +
                                      "    <pdfaid:part>2</pdfaid:part>\r\n" +
                                      "    <pdfaid:conformance>B</pdfaid:conformance>\r\n" +
                                      "  </rdf:Description>\r\n" +
                                      " </rdf:RDF>\r\n" +
                                      "</x:xmpmeta>\r\n" +
                                      "<?xpacket end=\"w\"?>";
                        byte[] xmpBytes = System.Text.UTF8Encoding.UTF8.GetBytes(xmp);

                        Vintasoft.Imaging.Pdf.BasicTypes.PdfDictionary metadataDictionary = new Vintasoft.Imaging.Pdf.BasicTypes.PdfDictionary(doc);
                        metadataDictionary["Type"] = new Vintasoft.Imaging.Pdf.BasicTypes.PdfName("Metadata");
                        metadataDictionary["Subtype"] = new Vintasoft.Imaging.Pdf.BasicTypes.PdfName("XML");
                        Vintasoft.Imaging.Pdf.BasicTypes.PdfStream metadataStream = new Vintasoft.Imaging.Pdf.BasicTypes.PdfStream(doc);

                        doc.Save(msOut);

                        // ToArray copies the whole stream content, whatever the current stream
                        // position is.
                        return msOut.ToArray();
                    }
                }
            }
        }


        #region assistants

        private string GetAccessToken(long partyId)
        {
            string accessToken = string.Empty;
            // Checks the "active" property directly, not the cached flag, and sets the flag itself
            // when the party is active.
            if (IsActive(partyId))
            {
                ePAIsActive = true;
                if (!AccessTokens.ContainsKey(partyId))
                {
                    easyTIlogin login = new easyTIlogin(easyTIusername(partyId), easyTIpassword(partyId));
                    // Goes through CallRestApiAsync with urlLogin, which is exactly the URL that
                    // skips the token lookup, so this inner call does not come back here.
                    var asyncResult = CallRestApiAsync(partyId, urlLogin, HttpMethod.Post, toJSONstring(login));
                    asyncResult.Wait();
                    easyTIloginResult loginResult = fromJSONstring<easyTIloginResult>(asyncResult.Result);

                    // Failure is only traced. The raw body is added to the trace message when
                    // there is one.
                    if (loginResult == null || loginResult.errors.Length > 0 || string.IsNullOrEmpty(loginResult.data.access_token))
                    {
                        string error = string.Empty;
                        if (!string.IsNullOrEmpty(asyncResult.Result))
                        {
                            error = asyncResult.Result;
                        }
                        Trace.TraceError("Login in EasyTI fehlgeschlagen. " + error);
                    }
                    // An entry is cached whenever the response carries data. If a login returns no
                    // data, nothing is cached and the next call tries to log in again.
                    if (loginResult != null && loginResult.data != null)
                    {
                        AccessTokens.Add(partyId, loginResult.data.access_token);
                    }
                }
                // Leaves string.Empty when no token is cached. Requests then go out without an
                // Authorization header.
                AccessTokens.TryGetValue(partyId, out accessToken);
            }
            return accessToken;
        }

        /// <summary>
        /// Die Methode trägt einen erfolgreich versendeten Eintrag in die Datenbank als verschickt ein.
        /// </summary>
        /// <param name="cont">Der Container, der zu aktualisieren ist.</param>
        /// <param name="entry">Der Eintrag, der zu aktualisieren ist.</param>
        private void AddTransMissionProtocollEntryToDb(ePAContainer cont, ePAEntry entry)
        {
            if (cont != null && entry != null)
            {
                using (DbContext context = new DbContext())
                {
                    // Resolves the record host once and stores it on the container. Later entries
                    // of the same SaveePA or DeleteePADocument call reuse it without another
                    // status request.
                    if (String.IsNullOrEmpty(cont.ServiceEndPoint))
                    {
                        cont.ServiceEndPoint = GetePAHost(cont.PartyId, cont.MemberShipId);
                    }
                    DataAccessePA daePA = new DataAccessePA(context);
                    ePATransMissionProtocolEntry entryToSave = new ePATransMissionProtocolEntry();
                    entryToSave.AccessDate = DateTime.Now;
                    entryToSave.AccessType = entry.AccessType;
                    // The entry's own cost center takes precedence and the container's is the
                    // fallback. Ids of zero are never copied, so the row keeps its default for
                    // them.
                    if (entry.CostCenterId > 0)
                    {
                        entryToSave.CostCenterId = entry.CostCenterId;
                    }
                    else if (cont.CostCenterId > 0)
                    {
                        entryToSave.CostCenterId = cont.CostCenterId;
                    }
                    if (entry.CareProviderId > 0)
                    {
                        entryToSave.CareProviderId = entry.CareProviderId;
                    }
                    if (entry.UserId > 0)
                    {
                        entryToSave.UserId = entry.UserId;
                    }
                    entryToSave.Description = entry.Text;
                    entryToSave.EntryType = entry.EntryType;
                    if (!String.IsNullOrEmpty(cont.MemberShipId))
                    {
                        entryToSave.MemberShipId = cont.MemberShipId;
                    }
                    entryToSave.PatientId = cont.PatientId;
                    if (entry.PatientRecordEntryId > 0)
                    {
                        entryToSave.PatientRecordEntryId = entry.PatientRecordEntryId;
                    }
                    if (!String.IsNullOrEmpty(cont.ServiceEndPoint))
                    {
                        entryToSave.ServiceEndPoint = cont.ServiceEndPoint;
                    }
                    entryToSave.ShortText = entry.ShortText;
                    entryToSave.PatientUUID = entry.PatientUUID;
                    entryToSave.EntryUUID = entry.EntryUUID;
                    entryToSave.DocumentIdentifier = entry.DocumentIdentifier;
                    // Every call inserts a new row. The entry's AccessType at this point (Uploaded
                    // or Deleted) records what happened.
                    daePA.TransMissionProtocolEntryToDB(entryToSave);
                }
            }
        }

        private string toJSONstring(object o)
        {
            // The serializer is created once and shared with fromJSONstring. MaxJsonLength raises
            // the allowed JSON length to five million characters, which uploads need for their
            // metadata.
            if(_serializer == null)
            {
                _serializer = new JavaScriptSerializer();
                _serializer.MaxJsonLength = 5000000;
            }
            return _serializer.Serialize(o);
        }

        private T fromJSONstring<T>(string s)
        {
            // Empty input yields null for reference types. Callers use that null to detect an
            // empty gateway response.
            if (string.IsNullOrEmpty(s))
            {
                return default(T);
            }
            if (_serializer == null)
            {
                _serializer = new JavaScriptSerializer();
                _serializer.MaxJsonLength = 5000000;
            }
            try
            {
                // Any parse error is swallowed and returned as default. Callers then treat the raw
                // text as an error message.
                return _serializer.Deserialize<T>(s);
            }
            catch (Exception)
            {
                return default(T);
            }  
        }

        private DateTime parseDate(string str)
        {
            // DateTime.TryParse uses the current culture and leaves MinValue when the text cannot
            // be read.
            DateTime result = DateTime.MinValue;
            DateTime.TryParse(str, out result);
            return result;
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// .NET dispose pattern
        /// </summary>
        public void Dispose()
        {
            // The flag makes repeated calls do nothing. The finalizer below calls the same method.
            if (_IsDisposed == false)
            {
                GC.SuppressFinalize(this);
                GC.Collect();
                _IsDisposed = true;

            }
        }

        ~ePAService_easyTI()
        {
            Dispose();
        }

        #endregion


    }
}
