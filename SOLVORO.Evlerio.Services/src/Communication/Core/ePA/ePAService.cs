/*
 * Exposes SOAP web methods that find a patient's ePA record system, open a VAU session to it, and
 * then list, fetch, upload or read medication from it, logging transferred entries in a
 * transmission protocol table. HasePA must run first for a membership id. When no session exists,
 * it drives OpenVAUAsync through the PIN check, VAU handshake, IdP token and entitlement steps,
 * and on success caches the record-system name under that membership id for 19 minutes. GetePA,
 * GetePADocument, GetePAMedication and SaveePA all get their client from GetClientForKnownPatient,
 * which reads that cache entry. The web methods block on the async client calls with Wait, so each
 * one answers synchronously.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web.Services;
using Microsoft.Web.Services3;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;
using Dorrezo.Common.DataContainer;
using SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur;
using Dorrezo.Evlerio.Services.PropertyService.Core;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Util;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.Telematik;
namespace SOLVORO.Evlerio.Services.Communication.Core.ePA
{
    /// <summary>
    /// ePAService: Service-Implementierung zum Zugriff auf die ePA des Patienten
    /// </summary>
    [WebServiceBinding(Name = "ePAServiceBinding", Namespace = "http://services.example/p4m", ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    [WebService(Name = "ePAService", Namespace = "http://services.example/p4m")]
    [PolicyAttribute("ServerPolicy")]
    public class ePAService
    {
        #region Membervariablen

        /// <summary>
        /// When true, GetePA, GetePADocument, HasePA and GetClientForKnownPatient skip the
        /// connector and cache and return fixed values instead. Nothing shown in this class sets
        /// it.
        /// </summary>
        bool _testMode = false;
        /// <summary>
        /// Holds the last client built by OpenVAUAsync, but only when World.Instance is null.
        /// GetClientForKnownPatient falls back to this field in that case, so without
        /// World.Instance a single client serves every membership id.
        /// </summary>
        private AdvancedVAUClient _advancedVAUClient;

        private PropertyDbService _propertyService;

        /// <summary>
        /// Returns the assigned instance when there is one; otherwise it builds a new
        /// PropertyDbService on each access without storing it.
        /// </summary>
        private PropertyDbService propertyService
        {
            get
            {
                if (_propertyService != null)
                    return _propertyService;
                return new PropertyDbService();
            }
        }
        #endregion Membervariablen

        /// <summary>
        /// Exposed as a web method with an empty body, so calling it has no effect.
        /// </summary>
        [WebMethod]
        public void TriggerReadCard()
        {
        }

        /// <summary>
        /// Führt die ePA-Suche gemäß dem ePARequest aus dem P4m Web Frontend aus.
        /// Falls keine ePA-Dokumente auffindbar sind, wird ein Container mit Fehlermeldung zurückgegeben.
        /// </summary>
        /// <param name="req">ePA-Anforderung.</param>
        /// <returns></returns>
        [WebMethod]
        public ePAContainer GetePA(ePARequest req)
        {
           // Returns null when req is null or no client is known for the membership id, meaning
           // HasePA has not cached a record system for it yet.
           ePAContainer cont = null;

            if (req != null)
            {
                AdvancedVAUClient currentClient = GetClientForKnownPatient(req.MemberShipId);
                if (currentClient != null)
                {
                    if (this._testMode == true)
                    {
                        // Test mode still needs a resolved client, but it is always the fixed test
                        // client, so two fake entries are returned without contacting the record
                        // system.
                        cont = new ePAContainer(req.PartyId, req.CostCenterId, req.PatientId, req.MemberShipId);
                        AddFakeContent(cont, req);


                    }
                    else
                    {
                        // A fresh GUID string goes with each call, so repeated requests never
                        // share that argument.
                        Task<string> t = currentClient.GetDocumentReference(req.MemberShipId, Guid.NewGuid().ToString());
                        t.Wait();
                        if (t.IsFaulted == false)
                        {
                            string XML = t.Result;
                            if (string.IsNullOrEmpty(XML) == false)
                            {
                                //Der Container wird auf Basis des Stringbundle aufgebaut.
                                cont = ePAContainer.FromStringBundle(XML, req);

                                //jeden Eintrag in eine TransmissionProtocollEntry-Tabelle.
                                foreach (ePAEntry entry in cont.Data)
                                {
                                    // Entries parsed from the bundle can carry 0 for the care
                                    // provider or user. The request values fill these in before
                                    // logging, so the protocol row names who asked for the
                                    // listing.
                                    if (entry.CareProviderId == 0)
                                        entry.CareProviderId = req.CareProviderId;
                                    if (entry.UserId == 0)
                                        entry.UserId = req.UserId;
                                    // Opens one DbContext per entry, so a bundle of 5 entries
                                    // produces 5 separate inserts.
                                    AddTransMissionProtocollEntryToDb(cont, entry);
                                }


                            }
                            else
                            {
                                // An empty or null bundle still yields a container, and its
                                // ErrorMessage lets the caller tell "no documents" apart from the
                                // null returned when no client exists.
                                cont = new ePAContainer(req.PartyId, req.CostCenterId, req.PatientId, req.MemberShipId);
                                cont.ErrorMessage = "Keine ePA-Daten gefunden.";
                            }
                        }
                    }
                    return cont;
                }
            }


            return cont;
        }


        /// <summary>
        /// Ruft ein einzelnes ePA-Dokument gemäß dem ePARequest aus dem P4m Web Frontend ab.
        /// Falls kein ePA-Dokument auffindbar ist, wird null zurückgegeben.
        /// </summary>
        /// <param name="req">ePA-Anforderung.</param>
        /// <returns></returns>
        [WebMethod]
        public ePAEntry GetePADocument(ePARequest req)
        {
            // Returns the first entry of the parsed bundle, or null when req is null, no client is
            // known, or the bundle holds no entries.
            ePAEntry selectedEntry = null;

            if (req != null)
            {
                // In test mode the client lookup is skipped entirely, so a fake entry comes back
                // even for an unknown membership id.
                if (this._testMode == true)
                {
                    selectedEntry = GetFakeEntry("mein Testeintrag 1", req);
                    return selectedEntry;
                }

                AdvancedVAUClient currentClient = GetClientForKnownPatient(req.MemberShipId);
                if (currentClient != null)
                {
                    // The request's Identifier and FileExtension pick the document, and a fresh
                    // GUID string is passed as well.
                    Task<string> t = currentClient.RetrieveSpecificDocumentFromEPA(req.MemberShipId, Guid.NewGuid().ToString(), req.Identifier, req.FileExtension);
                    t.Wait();
                    string XML = t.Result;
                    if (t.IsFaulted == false)
                    {
                        // Only element 0 is used; any further entries in the bundle are dropped.
                        List<ePAEntry> Entry = ePAEntry.FromStringBundle(XML);
                        if (Entry.Count > 0)
                            selectedEntry = Entry[0];

                    }
                    return selectedEntry;
                }
            }
            return selectedEntry;
        }

        /// <summary>
        /// Wraps the medication text returned by the client into a single entry with an HTML
        /// attachment. Returns null when req is null or no client is known for the membership id.
        /// </summary>
        [WebMethod]
        public ePAEntry GetePAMedication(ePARequest req)
        {
            ePAEntry selectedEntry = null;

            if (req != null)
            {
                AdvancedVAUClient currentClient = GetClientForKnownPatient(req.MemberShipId);
                if (currentClient != null)
                {
                    Task<string> t = currentClient.GetMedication(req.MemberShipId);
                    t.Wait();
                    string Result = t.Result;
                    // The entry holds only the attachment; ids, texts and access type keep their
                    // defaults, and nothing is written to the protocol table.
                    selectedEntry = new ePAEntry();
                    // Size counts UTF-8 bytes, not characters: a result of "ä" has length 1 but
                    // Size 2, matching the length of FileContent.
                    selectedEntry.Container = new ePAAttachmentContainer()
                    {
                        ContentType = "application/xhtml+xml",
                        FileContent = Encoding.UTF8.GetBytes(Result),
                        FileExtension = "html",
                        FileName = "medication.html",
                        Size = Encoding.UTF8.GetByteCount(Result)
                    };

                }

            }
            return selectedEntry;
        }

        /// <summary>
        /// Replaces every occurrence of "&lt;head&gt;" with "&lt;head&gt;" followed by a style
        /// block for table borders and vertical header text. Content without "&lt;head&gt;" is
        /// returned unchanged.
        /// </summary>
        private string AddCSSMedication(string content)
        {
            string cssToBeAddedHead = @"<head>
                <style tyle='text/css'>
                table {
		            width: 100%;
	            }	
	            th, td {
		            border-bottom: 1px solid black;
		            border-right: 1px dotted grey;
	            }
	            td {
		            border-bottom: 1px dotted grey;
	            }
	            th:last-child, td:last-child {
		            border-right: none;
	            }
	            th {
		            writing-mode:vertical-rl;
		            word-wrap: break-word;
		            max-height: 150px;
		            padding-bottom: 3px;
	            }
	            tr:last-child > td {
		            border-bottom: none;
	            }
                </style>
	        ";
            content = content.Replace(@"<head>", cssToBeAddedHead);
            return content;
        }

        /// <summary>
        /// Ermittelt das Aktensystem des Patienten und baut bei Bedarf die ePA-Sitzung über den VAU-Tunnel auf.
        /// </summary>
        /// <param name="req">ePA-Anforderung.</param>
        [WebMethod]
        public ePAContainer HasePA(ePARequest req)
        {
            // Returns null for a null request. Otherwise it always returns a container whose
            // AktenSystem, VAUisOpen and ErrorMessage describe the outcome.
            if (req != null)
            {
                ePAContainer cont = new ePAContainer(req.PartyId, req.CostCenterId, req.PatientId, req.MemberShipId);
                TIConnectorService _ticSvc = new TIConnectorService();

                #region Testmodus
                // Test mode reports the fixed record system without opening a session or writing
                // the cache.
                if (_testMode == true)
                {
                    cont.AktenSystem = AktenSystem.RISE;
                    return cont;
                }
                #endregion

                //Die Clientkennzeichnung ist das dazugehörige Aktensystem desselben Versicherten
                if (GetClientForKnownPatient(req.MemberShipId) == null)
                {
                    // The async session setup runs on a thread-pool thread, and this web method
                    // blocks until it finishes. Any errors arrive in cont.ErrorMessage, because
                    // OpenVAUAsync catches its own exceptions.
                    Task.Run(() => EnsureePASession(cont, _ticSvc)).Wait();


                    //bessere Anzeige im Backend, welches Aktensystem gerade verwendet werden kann, schreibe es in den Cache
                    if (cont.VAUisOpen && string.IsNullOrEmpty(cont.ErrorMessage))
                    {
                        // Runs the location query a second time after the session is up. The
                        // cached name is what later lets GetClientForKnownPatient find the client
                        // that OpenVAUAsync registered under the same name.
                        EPALocationAndConsentFlags flags = _ticSvc.Locate_ePA(cont.MemberShipId, AktenSystem.RISE);
                        cont.AktenSystem = flags.AktenSystemFlag;
                        // The null expiry makes SaveCacheKey keep the entry for 19 minutes. After
                        // that, HasePA has to run again before the other web methods find a
                        // client.
                        SaveCacheKey("ePA_Aktensystem", cont.AktenSystem.ToString(), req.MemberShipId, null);
                    }
                    // The result is not used further here; the caller learns the session state
                    // only from the container.
                    AdvancedVAUClient currentClient = GetClientForKnownPatient(req.MemberShipId);

                }
                else
                {
                    // A client can only be found when this cache entry exists, so the cached
                    // string names an AktenSystem member. Enum.Parse turns it back into the enum.
                    string strCachedKey = GetCachedKey("ePA_Aktensystem", req.MemberShipId);
                    cont.AktenSystem = (AktenSystem)Enum.Parse(typeof(AktenSystem), strCachedKey);
                }

                return cont;
            }

            return null;
        }

        /// <summary>
        /// Resolution order: test client, then the cached record-system name for the membership id
        /// (null if absent), then the client registered in World.Instance under that name. Without
        /// World.Instance it falls back to the shared field.
        /// </summary>
        private AdvancedVAUClient GetClientForKnownPatient(string memberShipId)
        {
            if (this._testMode)
                return new AdvancedVAUClient("test_agent", AktenSystem.RISE, true, "12345", false);

            string aktenKey = GetCachedKey("ePA_Aktensystem", memberShipId);
            if (string.IsNullOrEmpty(aktenKey))
                return null;

            if (World.Instance != null)
                return World.Instance.GetAdvancedVAUClient(aktenKey.ToString()) as AdvancedVAUClient;

            if (this._advancedVAUClient != null)
                return this._advancedVAUClient;

            return null;
        }


        /// <summary>
        /// Öffnet einen neuen IdP-Auth-VAU-Tunnel, sofern kein gültiges Token im Cache vorliegt.
        /// </summary>
        /// <param name="cont">Der ePAContainer</param>
        /// <param name="ticSvc">Der TIConnector</param>
        private async Task EnsureePASession(ePAContainer cont, TIConnectorService ticSvc)
        {
            // With World.Instance present, a cached IdP token for the SMC-B ICCSN counts as an
            // open session, and no new VAU is built. Without World.Instance, a new session is
            // always built.
            if (World.Instance != null)
            {
                if (!string.IsNullOrEmpty(GetCachedToken(cont)))
                {
                    // Only VAUisOpen is set on this path. AktenSystem and ServiceEndPoint stay at
                    // their container defaults.
                    cont.VAUisOpen = true;
                    return;
                }
                else
                {
                    await InitePASession(cont, ticSvc);
                }
            }
            else
            {
                await InitePASession(cont, ticSvc);
                return;
            }
        }

        private async Task InitePASession(ePAContainer cont, TIConnectorService ticSvc)
        {
            // OpenVAUAsync is an async method, so the null check never triggers in practice and
            // the task is always awaited.
            Task lTask = OpenVAUAsync(ticSvc, cont);
            if (lTask != null)
            {
                await lTask;
            }
        }

        /// <summary>
        /// Sichert das ePA-Dokument und protokolliert die Einträge.
        /// </summary>
        /// <param name="cont">Container mit den auszutauschenden Daten.</param>
        /// <returns>Leerer String wenn erfolgreich, ansonsten Fehlermeldung</returns>
        [WebMethod]
        public string SaveePA(ePAContainer cont)
        {
            // Stays false unless the upload runs and reports success. A container with PatientId
            // or CostCenterId of 0 or less therefore returns the upload error text without any
            // contact.
            bool vauCallResult = false;

            if (cont != null && cont.PatientId > 0 && cont.CostCenterId > 0)
            {

                // The container is written to disk before the upload, so it is written even when
                // no client exists or the upload fails.
                cont.WriteToDisk();

                AdvancedVAUClient currentClient = GetClientForKnownPatient(cont.MemberShipId);
                if (currentClient != null)
                {
                    Task<bool> t = currentClient.Upload_ePA_Document(cont, Guid.NewGuid().ToString());
                    t.Wait();
                    vauCallResult = t.Result;
                }
                else
                {
                    // Unlike the read methods, a missing client here is thrown to the caller
                    // instead of being reported through the return value.
                    throw new NullReferenceException("VAU-Client wurde nicht richtig initialisiert.");
                }

                //Prüfen, dass gesichert werden konnte
                if (vauCallResult && cont.Data != null)
                {
                    //jeden Eintrag in eine TransmissionProtocollEntry-Tabelle.
                    foreach (ePAEntry entry in cont.Data)
                    {
                        // Entries with AccessType None are uploaded but not logged; logging
                        // happens only after a successful upload and when Data is non-null.
                        if (entry.AccessType != ePAAccessType.None)
                        {
                            AddTransMissionProtocollEntryToDb(cont, entry);
                        }
                    }
                }
            }

            if (!vauCallResult)
                return "Fehler beim Hochladen des Dokuments.";

            // An empty string means success; callers check for emptiness, not for a flag.
            return string.Empty;
        }

        #region Private Helferlein

        /// <summary>
        /// Asynchroner Aufbau der VAU.
        /// </summary>
        /// <param name="ticSvc">Der TIConnector.</param>
        /// <param name="cont">Der Container mit den Parametern für den VAU-Aufbau.</param>
        private async Task OpenVAUAsync(TIConnectorService ticSvc, ePAContainer cont)
        {
            // Every failure path ends with cont.ErrorMessage set or AktenSystem left as
            // Unknown_Or_No_ePA. Exceptions are caught below, so the task itself completes
            // normally.
            try
            {
                // Reset first, so any early return leaves the container marked as having no usable
                // record system.
                cont.AktenSystem = AktenSystem.Unknown_Or_No_ePA;

                // The first configured assignment supplies the SMC-B card used for the PIN check,
                // the client and the token steps. With none configured, it returns silently with
                // no error message.
                cont.currentAssignment = getAsssignment(ticSvc);
                if (cont.currentAssignment == null)
                    return;

                // A failed PIN verification returns without an error message, so the caller sees
                // only VAUisOpen false.
                if (!CheckPinStatus(ticSvc, cont.currentAssignment))
                {
                    return;
                }

                //sende 1.1
                string userAgent = ticSvc.GetUserAgentFor_IdP(true);

                #region aktensysteme abfragen
                // HasError aborts before any client is built. Otherwise the flag chooses which
                // record system the new client talks to.
                EPALocationAndConsentFlags flags = ticSvc.Locate_ePA(cont.MemberShipId, AktenSystem.RISE);

                if (flags.HasError)
                {
                    Console.WriteLine("Fehler beim Abfragen der Aktensysteme: {0}", flags.ErrorMessage);
                    cont.ErrorMessage = "Fehler beim Abfragen der Aktensysteme: " + flags.ErrorMessage;
                    return;
                }
                cont.AktenSystem = flags.AktenSystemFlag; //Flag setzen, um den geeigneten VAU-Client zu verwenden
                #endregion

                //ist Konnektor in RU
                bool isRU = CheckIsInRU();
                // The client is stored in World.Instance or the field before the handshake. The
                // name it is stored under is the same string HasePA caches, which is how
                // GetClientForKnownPatient finds it later.
                AdvancedVAUClient advancedVauClient;
                advancedVauClient = new AdvancedVAUClient(userAgent, cont.AktenSystem, isRU, cont.currentAssignment.CardICCSN_SMCB, false);
                if (World.Instance != null)
                {
                    World.Instance.SetAdvancedVAUClient(advancedVauClient, cont.AktenSystem.ToString());
                }
                else
                {
                    _advancedVAUClient = advancedVauClient;
                }
                //VAU-GET
                if (await advancedVauClient.DoVAUHandshake())
                {
                    // Marked open right after the handshake. The IdP token failure below is the
                    // only later step that sets it back to false.
                    cont.VAUisOpen = true;
                    //prüfe VAU-Status

                    await advancedVauClient.GetVAUStatus();

                    //nonce --> result 1.5
                    cont.Nonce = await advancedVauClient.GetNonce();


                    //sende 1.7
                    cont.ServiceEndPoint = await advancedVauClient.SendAuthorizationRequestSC();

                    CardInfoType SMCB = ticSvc.GetSMCB(cont.currentAssignment);


                    //sende 2.1
                    HttpRequestResult GetIdPToken = advancedVauClient.GetIdPToken(ticSvc, cont, SMCB);
                    // Any status other than 200 OK aborts here, with the result's text appended to
                    // the error message.
                    if (GetIdPToken.Code != System.Net.HttpStatusCode.OK)
                    {
                        Console.WriteLine("IdP-Token abholen: {0}", GetIdPToken.ToString());
                        cont.VAUisOpen = false;
                        cont.ErrorMessage = "Fehler beim Abholen des IdP-Tokens: " + GetIdPToken.ToString();
                        return;
                    }
 
                    string checksum = ticSvc.GetChecksumVSD(cont.MemberShipId, ticSvc,SMCB);

                    // A null checksum stops the flow before the auth code and entitlement steps.
                    // The VAU stays marked open, but ErrorMessage is set, so HasePA does not cache
                    // the record system.
                    if (checksum != null)
                    {
                        //sende 2.3
                        var sendAuthCodeTask = advancedVauClient.SendAuthCode(ticSvc, cont, SMCB);
                        // These two steps are blocked on with Wait inside the async method, and
                        // they run strictly in this order.
                        sendAuthCodeTask.Wait();
                        string outerToken = sendAuthCodeTask.Result;

                        //sende 1.9
                        var setEntitlementTask = advancedVauClient.SetEntitlement(ticSvc, cont, SMCB, checksum);
                        setEntitlementTask.Wait();
                        DateTime authDeadline = setEntitlementTask.Result;

                    }
                    else
                    {
                        cont.ErrorMessage = "Fehler beim Auslesen der Prüfsumme der eGK.";
                        return;
                    }
                }
                else
                {
                    // A failed handshake gives no error message, only the unknown record system.
                    cont.AktenSystem = AktenSystem.Unknown_Or_No_ePA;
                }
            }
            catch (Exception ex)
            {
                // Both messages are joined: an outer "Timeout" with inner "Connection refused"
                // becomes "Fehler beim Aufbau der VAU: Timeout - Connection refused".
                string errText = ex.Message;
                if (ex.InnerException != null)
                    errText += " - " + ex.InnerException.Message;
                cont.ErrorMessage = "Fehler beim Aufbau der VAU: " + errText;
            }
        }

        /// <summary>
        /// Returns true when the SMC-B PIN is already verified, or when VerifyPin gives no result.
        /// Returns false only when VerifyPin gives a result other than VERIFIED.
        /// </summary>
        private static bool CheckPinStatus(TIConnectorService ticSvc, TIAssignment assignmentToBeUsed)
        {
            var CardICCSN_SMCB = assignmentToBeUsed.CardICCSN_SMCB;
            List<CardInfoType> lECards = ticSvc.GetAllReachableLECardInfos(false);
            // Searches by the SMC-B ICCSN (searchForHBA false), so a card missing from the
            // reachable list yields a null handle passed on to the PIN calls.
            string cardHandle = FindCardHandleByAssignment(assignmentToBeUsed,lECards,false);
            var statusRes = ticSvc.GetPinStatus(cardHandle, Pintype.Pin_SMC_HSM);

            if (statusRes != PinStatusEnum.VERIFIED)
            {
                string LeftTriesDummy = "0";
                // The remaining-tries out value is received but not evaluated.
                var SessionVerifyPinRE = ticSvc.VerifyPin(cardHandle, Pintype.Pin_SMC_HSM, out LeftTriesDummy);

                if (SessionVerifyPinRE.HasValue && SessionVerifyPinRE.Value != PinResultEnum.VERIFIED)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the handle of the first card whose ICCSN matches the assignment's HBA or SMC-B
        /// ICCSN, compared case-insensitively. Returns null for a null assignment, an empty ICCSN,
        /// or no match.
        /// </summary>
        private static string FindCardHandleByAssignment(TIAssignment assignmentToBeUsed, List<CardInfoType> lECards, bool searchForHBA)
        {
            if (assignmentToBeUsed == null)
                return null;

            if ((searchForHBA && string.IsNullOrEmpty(assignmentToBeUsed.CardICCSN_HBA)) || (!searchForHBA && string.IsNullOrEmpty(assignmentToBeUsed.CardICCSN_SMCB)))
                return null;

            string CardICCSN_Search = (searchForHBA == true) ? assignmentToBeUsed.CardICCSN_HBA : assignmentToBeUsed.CardICCSN_SMCB;

            foreach (CardInfoType cardInfo in lECards)
            {
                if (String.Compare(cardInfo.Iccsn, CardICCSN_Search, true) == 0)
                {
                    return cardInfo.CardHandle;
                }
            }
            return null;
        }


        /// <summary>
        /// Liefert den Zuordnungssatz, der beim Aufruf bevorzugt werden soll.
        /// </summary>
        /// <returns></returns>
        private static TIAssignment getAsssignment(TIConnectorService ticSvc)
        {
            // An empty filter fetches all assignments, and the first one in list order wins. When
            // none exist, a console hint is printed and null is returned.
            List<TIAssignment> lAssignments = ticSvc.GetAssignmentsByFilter(new TIAssignmentFilters());

            if (lAssignments.IsNullOrEmpty() == true)
            {
                Console.WriteLine("Bitte legen Sie zuerst mindestens eine Zuordnung in Praxis4More an. Abbruch.");
                return null;
            }

            return lAssignments[0];
        }


        /// <summary>
        /// Gibt das Flag KonnektorIsInRU aus der Konfiguration zurück, falls die Ermittlung
        /// nicht möglich ist, wird false zurückgegeben.
        /// </summary>
        /// <returns></returns>
        private bool CheckIsInRU()
        {
            // Reads the KonnektorIsInRU property under /TI_Modules/ with id 0. Only the first
            // value counts, compared to "true" ignoring case, so "TRUE" gives true while "yes", a
            // missing property or an empty result give false.
            PropertyDbService pService = new PropertyDbService();
            if (pService != null)
            {
                Property[] pConfig = pService.GetPropertiesWithKey(0, "/TI_Modules/", "KonnektorIsInRU");

                if (pConfig != null && pConfig.Length > 0)
                {
                    if (string.Compare(pConfig[0].Value, "true", true) == 0)
                        return true;
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }
        #endregion Private Helferlein

        #region ePA-Protokoll
        /// <summary>
        /// Returns null for a null request. Each call opens and disposes its own DbContext around
        /// the data-access call.
        /// </summary>
        [WebMethod]
        public ePATransMissionProtocolContainer TransMissionProtocol_Get(ePATransMissionProtocolRequest req)
        {
            ePATransMissionProtocolContainer tmp = null;
            if (req != null)
            {
                using (DbContext d = new DbContext())
                {
                    DataAccessePA da = new DataAccessePA(d);
                    tmp = da.TransMissionProtocol_Get(req);
                }
            }
            return tmp;
        }

        /// <summary>
        /// Stores the given entry and returns what the data-access layer returns. A null entry
        /// returns null without touching the database.
        /// </summary>
        [WebMethod]
        public ePATransMissionProtocolEntry TransMissionProtocolEntryToDB(ePATransMissionProtocolEntry tmpe)
        {
            ePATransMissionProtocolEntry retVal = null;
            if (tmpe != null)
            {
                using (DbContext d = new DbContext())
                {
                    DataAccessePA da = new DataAccessePA(d);
                    retVal = da.TransMissionProtocolEntryToDB(tmpe);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Ids of 0 or below return null without a database query.
        /// </summary>
        [WebMethod]
        public ePATransMissionProtocolEntry TransMissionProtocolEntryFromDB(long tmid)
        {
            ePATransMissionProtocolEntry erreturn = null;
            if (tmid > 0)
            {
                using (DbContext d = new DbContext())
                {
                    DataAccessePA da = new DataAccessePA(d);
                    erreturn = da.TransMissionProtocolEntryFromDB(tmid);
                }
            }
            return erreturn;
        }

        /// <summary>
        /// Builds one protocol row from the entry and its container, then inserts it in its own
        /// DbContext. Nothing happens if either argument is null.
        /// </summary>
        private void AddTransMissionProtocollEntryToDb(ePAContainer cont, ePAEntry entry)
        {
            if (cont != null && entry != null)
            {
                using (DbContext d = new DbContext())
                {
                    DataAccessePA da = new DataAccessePA(d);

                    ePATransMissionProtocolEntry tmpe = new ePATransMissionProtocolEntry();
                    // Uses local server time for the access timestamp.
                    tmpe.AccessDate = DateTime.Now;
                    tmpe.AccessType = entry.AccessType;
                    // The entry's cost center wins, and the container's is the fallback. Entry 0
                    // with container 12 gives 12; with both at 0 the row keeps its default value.
                    if (entry.CostCenterId > 0)
                    {
                        tmpe.CostCenterId = entry.CostCenterId; //zugeordnete Kostenstelle, zugeordneter Mandant,bei Datensatzanlage
                    }
                    else if (cont.CostCenterId > 0)
                    {
                        tmpe.CostCenterId = cont.CostCenterId;
                    }
                    // Care provider and user have no container fallback. GetePA fills them from
                    // the request beforehand, while SaveePA logs them as they arrive.
                    if (entry.CareProviderId > 0)
                    {
                        tmpe.CareProviderId = entry.CareProviderId; //die CareProviderId, bei Datensatzanlage
                    }

                    if (entry.UserId > 0)
                    {
                        tmpe.UserId = entry.UserId;
                    }

                    tmpe.Description = entry.Text;
                    tmpe.EntryType = entry.EntryType;
                    if (!string.IsNullOrEmpty(cont.MemberShipId))
                    {
                        tmpe.MemberShipId = cont.MemberShipId;  //Versichertennummer
                    }
                    tmpe.PatientId = cont.PatientId; //ID des Patienten, auf dessen ePA zugegriffen wurde
                    if (entry.PatientRecordEntryId > 0)
                    {
                        tmpe.PatientRecordEntryId = entry.PatientRecordEntryId; //dbRowID des PatientRecordEntry
                    }
                    if (!string.IsNullOrEmpty(cont.ServiceEndPoint))
                    {
                        tmpe.ServiceEndPoint = cont.ServiceEndPoint; //der Service-Endpunkt des VAU-Clients
                    }

                    tmpe.ShortText = entry.ShortText; //Kurzbezeichnung der Datei
                    da.TransMissionProtocolEntryToDB(tmpe);

                }
            }
        }
        #endregion ePA-Protokoll

        #region Fakeing

        /// <summary>
        /// Adds two fake entries that differ only in their text.
        /// </summary>
        private void AddFakeContent(ePAContainer cont, ePARequest request)
        {
            cont.Data.Add(GetFakeEntry("mein Testeintrag 1", request));
            cont.Data.Add(GetFakeEntry("mein Testeintrag 2", request));
        }

        /// <summary>
        /// Builds an entry from the request's cost center and record-entry ids with a fixed
        /// identifier. The PDF is read from a relative path, so it resolves against the process's
        /// current directory, and File.ReadAllBytes throws when the file is absent.
        /// </summary>
        private ePAEntry GetFakeEntry(string text, ePARequest req)
        {
            return new ePAEntry()
            {
                CostCenterId = req.CostCenterId,
                Text = text,
                ShortText = "Test",
                Created = DateTime.Now,
                PatientRecordEntryId = req.PatientRecordEntryId,
                AccessType = ePAAccessType.ReadFromEpa,
                EntryType = Dorrezo.Evlerio.Beo.Phr.SystemEntryType.TruecryptEntry,
                Deleted = false,
                Updated = DateTime.Now,
                Container = new ePAAttachmentContainer()
                {
                    Identifier = "urn:uuid:b2d5f8db-48ca-43c4-a540-6c8f2e853913",
                    FileExtension = "pdf",
                    FileName = "arztbrief.pdf",
                    FileContent = System.IO.File.ReadAllBytes("arztbrief.pdf")
                }
            };
        }
        #endregion

        #region READAUSWEIS

        /// <summary>
        /// Looks up a cached IdP token for the SMC-B card. It returns the contents of the first
        /// match, or null when the lookup finds nothing.
        /// </summary>
        private string GetCachedToken(ePAContainer cont)
        {
            PropertyDbService pService = new PropertyDbService();

            CachedDataObjectRequest request = new CachedDataObjectRequest();
            request.CachedDataID = -1; //Alle Abfragen
            request.BufferTimeInMinutes = 1;
            request.CacheKey = "IdpTokenEPA"; //Der Cache-Key des gesuchten Wertes
            // The subject is the ICCSN from the container's assignment, or from the first
            // configured assignment when the container has none.
            request.CacheSubject = getICCSN_SMCB(cont); //Subjekt, für das der Cache-Eintrag gelten soll
            request.ExpiresAfter = DateTime.Now;

            CachedDataObject[] cachedDataObjects = pService.GetCachedDataObjects(request);

            if (cachedDataObjects.IsNullOrEmpty() == false)
                return cachedDataObjects.FirstOrDefault().CachedContents;
            else
                return null;

        }

        /// <summary>
        /// Ruft einen beliebigen Wert aus dem Cache ab
        /// </summary>
        /// <param name="key"></param>
        /// <param name="subject"></param>
        /// <returns></returns>
        private string GetCachedKey(string key, string subject)
        {
            // Same lookup as GetCachedToken, but with key and subject given by the caller. HasePA
            // and GetClientForKnownPatient use it with the membership id as subject.
            PropertyDbService pService = new PropertyDbService();

            CachedDataObjectRequest request = new CachedDataObjectRequest();
            request.CachedDataID = -1; //Alle Abfragen
            request.BufferTimeInMinutes = 1;
            request.CacheKey = key; //Der Cache-Key des gesuchten Wertes
            request.CacheSubject = subject; //Subjekt, für das der Cache-Eintrag gelten soll
            request.ExpiresAfter = DateTime.Now;

            CachedDataObject[] cachedDataObjects = pService.GetCachedDataObjects(request);

            if (cachedDataObjects.IsNullOrEmpty() == false)
                return cachedDataObjects.FirstOrDefault().CachedContents;
            else
                return null;
        }

        /// <summary>
        /// Stores content under key and subject with an expiry given in seconds as text. "300"
        /// expires in 300 seconds, while a non-numeric string, an empty string or null falls back
        /// to 19 minutes. Returns true when the save call returns a value above 0.
        /// </summary>
        private bool SaveCacheKey(string key, string content, string subject, string expiry)
        {
            PropertyDbService pService = new PropertyDbService();

            CachedDataObject newCacheDataObject = new CachedDataObject();
            newCacheDataObject.CachedContents = content;
            newCacheDataObject.CacheKey = key;
            newCacheDataObject.CacheSubject = subject;
            if (string.IsNullOrEmpty(expiry) == false)
            {
                int secondsToExpire;
                if (int.TryParse(expiry, out secondsToExpire))
                {
                    newCacheDataObject.ExpiresOn = DateTime.Now.AddSeconds(secondsToExpire);
                }
                else
                {
                    newCacheDataObject.ExpiresOn = DateTime.Now.AddMinutes(19);
                }
            }
            else
            {
                newCacheDataObject.ExpiresOn = DateTime.Now.AddMinutes(19);
            }

            return (pService.SaveCachedDataObject(newCacheDataObject) > 0);
        }

        /// <summary>
        /// Uses the container's assignment when present. Otherwise it queries the connector for the
        /// first assignment and returns string.Empty when none exists.
        /// </summary>
        private string getICCSN_SMCB(ePAContainer cont)
        {
            if(cont != null && cont.currentAssignment != null)
            {
                return cont.currentAssignment.CardICCSN_SMCB;
            }

            var assignMent = getAsssignment(new TIConnectorService());
            if (assignMent == null)
                return string.Empty;

            return assignMent.CardICCSN_SMCB;
        }

        #endregion READAUSWEIS

        #region GarbageCollector
        /// <summary>
        /// The flag makes repeated calls do nothing. The first call suppresses finalization and
        /// forces a full garbage collection.
        /// </summary>
        public void Dispose()
        {
            if (!_IsDisposed)
            {
                GC.SuppressFinalize(this);
                GC.Collect();
                _IsDisposed = true;
            }
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~ePAService()
        {
            // Calls Dispose, which sets _IsDisposed and suppresses finalization on its first run.
            Dispose();
        }

        bool _IsDisposed = false;
        #endregion
    }
}
